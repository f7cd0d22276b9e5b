/*
 * Loads contact records from the cKontakt table as a list of typed objects. Each contact row is
 * left-joined to its contact type and, depending on cObjectName, to an employee, user or
 * organisational unit row that gives it a readable description. Public static entry points take
 * either a raw SQL where string or a LINQ predicate. The predicate path turns the lambda into SQL
 * through the property-to-column map built from the MDASQLSelectColumnMapping attributes, then
 * falls into the string path. That path creates a fresh instance, copies the additional parameters
 * onto it, sets Where, loads and returns GetList(). The select columns, FROM clause and ordering
 * are described by the overrides further down.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CYVETO;
using CYVETO.MileRio;
using System.Data.SqlTypes;
using System.Data;
using CYVETO.Sys.SQLUtils;
using System.Linq;
using System.Linq.Expressions;

namespace CYVETO.AvisME.Framework
{
  [Serializable]
  public class cKontaktCiselnikP2O : Base4P2O<cKontaktCiselnikP2O, SmallBaseObject>
  {



    /// <summary>
    /// This is the same name that GetRecordsCount passes as a literal to the count query, so the
    /// two must be changed together.
    /// </summary>
    protected override string ProcedureName
    {
      get { return "cKontaktCiselnik"; }
    }


    #region Load methodes

    /// <summary>
    /// A call with only sId, or with a bare null as third argument, fits both public overloads and
    /// does not compile, so callers must pass a typed string or expression.
    /// </summary>
    public static List<cKontaktCiselnikP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
    {
      return getListFromDBStore(sId, _addParams, _where);
    }

    /// <summary>
    /// Every static load creates its own instance, so parameters, Where and results are never
    /// shared between calls. The two message texts and loadToListDefinition are passed unchanged to
    /// LoadDataFromDataStore.
    /// </summary>
    static List<cKontaktCiselnikP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      cKontaktCiselnikP2O obj = new cKontaktCiselnikP2O();

      if (_addParams != null)
      {
        // Each key goes through the enum overload of SetAdditionalParam, which stores it under its
        // enum name; for example AdditionalParamsEnum.id is stored as "id".
        foreach (AdditionalParamsEnum addParamEnum in _addParams.Keys)
          obj.SetAdditionalParam(addParamEnum, _addParams[addParamEnum]);
      }

      // A null _where leaves the load unfiltered, apart from any fixed condition.
      // GetCYVETOFixedWhereCondition returns null here.
      obj.Where = _where;
      obj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      return obj.GetList();
    }

    public static List<cKontaktCiselnikP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cKontaktCiselnikP2O, bool>> expression = null)
    {
      return getListFromDBStore(sId, _addParams, expression);
    }



    /// <summary>
    /// propMap pairs each property with the SQL text in its MDASQLSelectColumnMapping attribute, so
    /// the predicate is written against HL and DK columns or the CASE expression. The resulting SQL
    /// string then takes the same route as a caller-supplied where string.
    /// </summary>
    static List<cKontaktCiselnikP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cKontaktCiselnikP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      var propMap = cKontaktCiselnikP2O.GetMDASQLSelectColumnMapping(typeof(cKontaktCiselnikP2O));
      var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, propMap);
      return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    /// <summary>
    /// The string overload that this calls belongs to the base type; only the enum name reaches it,
    /// so renaming an enum member changes the stored key.
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
      var paramName = _param.ToString();

      SetAdditionalParam(paramName, _value);
    }

    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
      var paramName = _param.ToString();

      return GetAdditionalParam(paramName);
    }


    /// <summary>
    /// sessionId must be set before SetWhereStringFromExpressinTree, because that method reads the
    /// field when it translates the predicate. Ordering is taken from orderByColumns, which is
    /// written straight into the backing field.
    /// </summary>
    private static List<cKontaktCiselnikP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cKontaktCiselnikP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
      var obj = new cKontaktCiselnikP2O();

      obj.sessionId = sId;

      obj.cyvetoOrderByColumns = orderByColumns;
      obj.SetWhereStringFromExpressinTree(expression);

      // Assigning null here makes the next read of CYVETOWhereParams create a fresh, empty
      // instance.
      obj.CYVETOWhereParams = whereParams;

      obj.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
      return obj.GetList();
    }

    /// <summary>
    /// The parameter dictionary is re-keyed by enum name, for example {id: x} becomes {"id": x}; a
    /// null dictionary is passed on as null. The count uses the translated where, but these
    /// parameters are not applied through SetAdditionalParam as the list loads apply them.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cKontaktCiselnikP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      var propMap = GetMDASQLSelectColumnMapping(typeof(cKontaktCiselnikP2O));
      var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, propMap);

      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cKontaktCiselnik", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary((k => k.Key.ToString()), (v => v.Value))));
    }

    /// <summary>
    /// Runs a full count query and tests it against zero, so a result of 0 gives false and any
    /// positive count gives true.
    /// </summary>
    public static bool ExistsRecords(DBGuid sId, Expression<Func<cKontaktCiselnikP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// SingleOrDefault returns null for an empty list and throws InvalidOperationException if more
    /// than one object comes back.
    /// </summary>
    public static cKontaktCiselnikP2O GetSingleOrNull(DBGuid sId, Expression<Func<cKontaktCiselnikP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }

    /// <summary>
    /// Single throws InvalidOperationException when the list holds zero objects or more than one,
    /// after the load has been given the Single definition and both message texts.
    /// </summary>
    public static cKontaktCiselnikP2O GetSingle(DBGuid sId, Expression<Func<cKontaktCiselnikP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }

    #endregion


    #region Copy type of procedure

    public override bool UkladatPrimoPresSQL
    {
      get
      {
        return false;
      }
    }

    public override bool GetCYVETOUseUcetniRok()
    {
      return false;
    }

    public override bool GetCYVETOUseSelectDistinct()
    {
      return false;
    }

    #region where

    /// <summary>
    /// The only filter composed here is on the id column, and it is applied only when Id holds a
    /// value.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : CYVETO.MileRio.SSWSQLWhereParamsBase
    {
      public CYVETOWhereParamsDef()
      {

      }

      private string id_expression
      {
        get { return "HL.[id] = @id"; }
      }

      public override string GetComposedWhere()
      {
        string retVal = null;
        if (!Id.IsNull)
        {
          retVal = addWhereParamToWhere(retVal, id_expression, "@id", "'" + Id.ToString() + "'");
        }
        return retVal;
      }
    }

    public CYVETOWhereParamsDef CYVETOWhereParams
    {
      get
      {
        // This is created lazily, so callers can set Id without first assigning a params object.
        // The cast expects any value stored through the base field to be a CYVETOWhereParamsDef.
        if (cyvetoWhereParams == null)
          cyvetoWhereParams = new CYVETOWhereParamsDef();

        return (CYVETOWhereParamsDef)cyvetoWhereParams;
      }
      set
      {
        cyvetoWhereParams = value;
      }
    }

    #endregion

    #region orderby

    /// <summary>
    /// These names must match the ColumnName or ColumnAlias strings in GetSSWSQLSelectColumns,
    /// because GetOrderByString sends the enum names as column names. Renaming a member changes the
    /// SQL that is generated.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
      None = 0,
      id,
      lastVersion,
      kontakt,
      poznamka,
      cDruhKontaktu_id,
      platnostOd,
      platnostDo,
      idObjektu,
      cObjectName,
      kontaktniObjektPopis,
      kodDruhu
    }

    /// <summary>
    /// This stays null until it is set or read through the property. GetOrderByString reads this
    /// field directly, so no ORDER BY string is built until one of those happens.
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
    {
      get
      {
        if (cyvetoOrderByColumns == null)
          cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

        return cyvetoOrderByColumns;
      }
      set
      {
        cyvetoOrderByColumns = value;
      }
    }

    /// <summary>
    /// The translated text is both stored in whereFromExpression and returned. Because sessionId is
    /// passed to the visitor, it must already be set.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(Expression<Func<cKontaktCiselnikP2O, bool>> expression)
    {
      var propMap = GetMDASQLSelectColumnMapping(typeof(cKontaktCiselnikP2O));
      whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, propMap);
      return whereFromExpression;
    }

    protected override string GetOrderByString()
    {
      string retVal = null;
      if (cyvetoOrderByColumns != null)
        retVal = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()))));
      return retVal;
    }

    #endregion

    /// <summary>
    /// Eleven columns are listed. Ten map a table column directly by ColumnName, and
    /// kontaktniObjektPopis is a computed CASE given by ColumnAlias. The CASE has no ELSE, so in
    /// SQL any other cObjectName value yields NULL. Its quotes are doubled, as in the join
    /// conditions and the mapping attribute on KontaktniObjektPopis, and these copies must be kept
    /// in step.
    /// </summary>
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {
      return new List<SSWSQLSelectColumnDetails>
               {
                   new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "id",
                           ColumnExpression = "HL.[id]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "lastVersion",
                           ColumnExpression = "HL.[lastVersion]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "kontakt",
                           ColumnExpression = "HL.[kontakt]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "poznamka",
                           ColumnExpression = "HL.[poznamka]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "cDruhKontaktu_id",
                           ColumnExpression = "HL.[cDruhKontaktu_id]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "platnostOd",
                           ColumnExpression = "HL.[platnostOd]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "platnostDo",
                           ColumnExpression = "HL.[platnostDo]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "idObjektu",
                           ColumnExpression = "HL.[idObjektu]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "cObjectName",
                           ColumnExpression = "HL.[cObjectName]"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnAlias = "kontaktniObjektPopis",
                           ColumnExpression =
                               "case when HL.cObjectName = ''cZamestnanec'' then Z.prijmeni + '' '' + Z.jmeno " +
                               "when HL.cObjectName = ''cUzivatel'' then U.login " +
                               "when HL.cObjectName = ''cUtvar'' then UT.kodUtvaru + '' - '' + UT.nazevUtvaru end"
                       },
                       new SSWSQLSelectColumnDetails()
                       {
                           ColumnName = "kodDruhu",
                           ColumnExpression = "DK.kodDruhu"
                       },
               };
    }

    /// <summary>
    /// Every join is a LEFT JOIN keyed by its alias, so a contact row is kept even when no matching
    /// type or owner exists. The Z, U and UT conditions each test a different cObjectName value, so
    /// at most one of the three can match a given row.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
      return new SSWSQLFromAndJoinsDetails()
      {
        FromDetails =
        {
          TableName = "cKontakt",
          Alias = "HL"
        },
        JoinsDetails =
        {
          {
            "DK",
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
            {
              IsLeftJoin = true,
              TableName = "cDruhKontaktu",
              Alias = "DK",
              Conditions = "HL.cDruhKontaktu_id = DK.id"
            }
          },
          {
            "Z",
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
            {
              IsLeftJoin = true,
              TableName = "cZamestnanec",
              Alias = "Z",
              Conditions = "HL.cObjectName = ''cZamestnanec'' and HL.idObjektu = Z.id"
            }
          },
          {
            "U",
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
            {
              IsLeftJoin = true,
              TableName = "cUzivatel",
              Alias = "U",
              Conditions = "HL.cObjectName = ''cUzivatel'' and HL.idObjektu = U.id"
            }
          },
          {
            "UT",
            new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
            {
              IsLeftJoin = true,
              TableName = "cUtvar",
              Alias = "UT",
              Conditions = "HL.cObjectName = ''cUtvar'' and  " +
              "HL.idObjektu = UT.id"
            }
          }
        }
      };
    }

    /// <summary>
    /// Returning null means no fixed condition is added, so only the caller's where text filters
    /// the rows.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
      return null;
    }

    /// <summary>
    /// Only the member names reach the loader, since both SetAdditionalParam and GetRecordsCount
    /// convert keys with ToString.
    /// </summary>
    public enum AdditionalParamsEnum
    {
      None = 0,
      orderby = 1,
      join = 2,
      id = 3
    }


    #region SSWSQLFieldNames

    /// <summary>
    /// These attribute strings are the SQL that GetMDASQLSelectColumnMapping supplies for a
    /// property when a predicate is translated. For example, a predicate on Id is written against
    /// HL.id.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }

    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }

    [MDASQLSelectColumnMapping("HL.kontakt")]
    public DBString Kontakt { get; set; }

    [MDASQLSelectColumnMapping("HL.poznamka")]
    public DBString Poznamka { get; set; }

    [MDASQLSelectColumnMapping("HL.cDruhKontaktu_id")]
    public DBGuid CDruhKontaktu_id { get; set; }

    [MDASQLSelectColumnMapping("HL.platnostOd")]
    public DBDateTime PlatnostOd { get; set; }

    [MDASQLSelectColumnMapping("HL.platnostDo")]
    public DBDateTime PlatnostDo { get; set; }

    [MDASQLSelectColumnMapping("HL.idObjektu")]
    public DBGuid IdObjektu { get; set; }

    [MDASQLSelectColumnMapping("HL.cObjectName")]
    public DBString CObjectName { get; set; }

    /// <summary>
    /// This must stay identical to the ColumnExpression for kontaktniObjektPopis, so a filter on
    /// KontaktniObjektPopis tests the same value the query selects.
    /// </summary>
    [MDASQLSelectColumnMapping("case when HL.cObjectName = ''cZamestnanec'' then Z.prijmeni + '' '' + Z.jmeno " +
                           "when HL.cObjectName = ''cUzivatel'' then U.login " +
                 "when HL.cObjectName = ''cUtvar'' then UT.kodUtvaru + '' - '' + UT.nazevUtvaru end")]
    public DBString KontaktniObjektPopis { get; set; }

    /// <summary>
    /// This comes from the DK left join, so it is NULL when the contact has no matching
    /// cDruhKontaktu row.
    /// </summary>
    [MDASQLSelectColumnMapping("DK.kodDruhu")]
    public DBString KodDruhu { get; set; }

    #endregion



    #region Custom methods

    /// <summary>
    /// Returns true with no condition, whatever the object's state.
    /// </summary>
    public bool CYVETOExpressionIsAktual()
    {
      return true;
    }

    #endregion

    #endregion
  }
}
