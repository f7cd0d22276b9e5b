/*
 * Loads rows from the isp_eBankovniUcet table (alias HL), left-joined to cMena (alias ME) for its
 * currency code, as a list of these objects. Each static loader creates a fresh instance, puts the
 * additional parameters, a where string or lambda filter and a load mode on it, then calls
 * LoadDataFromDataStore and returns GetList. Lambda filters become SQL through
 * CYVETOExpressionVisitorForLoadToList, using the HL/ME column expressions from the
 * MDASQLSelectColumnMapping attributes. Counting skips the instance and asks
 * CYVETODataCommunication directly. The nested where-params class and the order-by dictionary are
 * another way to filter and sort a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using CYVETO.EDS.Ciselniky;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;

using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{		
  /// <summary>
  /// Vypisove objekty z pohledu _eBankovniUcetAgenda
  /// </summary>
  [Serializable]
  public partial class _eBankovniUcetAgendaP2O : Base4P2O<_eBankovniUcetAgendaP2O, SmallBaseObject>
  {
    /// <summary>
    /// The same literal is passed by hand in GetRecordsCount, so a rename must change both places.
    /// </summary>
    protected override string ProcedureName 
    {
      get 
      {
        return "_eBankovniUcetAgenda";
      }
    }

    #region getter, setter, get lis metody

            
    /// <summary>
    /// Takes the filter as a ready SQL where string and loads without message boxes.
    /// </summary>
    public static List<_eBankovniUcetAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object > _addParams = null, string _where = null)
    {
      return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.NoMessageBox);
    }

    /// <summary>
    /// A new instance per call keeps additional parameters and the where string from carrying over
    /// between loads. Both are set on the instance before LoadDataFromDataStore is called. The two
    /// message texts are handed to the load for its too-many-rows and no-row cases.
    /// </summary>
    private static List<_eBankovniUcetAgendaP2O> getListFromDBStore(DBGuid sId, 
      Dictionary<AdditionalParamsEnum, object > _addParams = null, 
      string _where = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NoMessageBox,
      string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      _eBankovniUcetAgendaP2O ent = new _eBankovniUcetAgendaP2O();

      if (_addParams != null)
      {
        foreach (AdditionalParamsEnum param in _addParams.Keys)
          ent.SetAdditionalParam(param, _addParams[param]);
      }

      ent.Where = _where;

      ent.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

      return ent.GetList();
    }


    public static List<_eBankovniUcetAgendaP2O> GetListFromDBStore(DBGuid sId, 
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null)
    {
      // Ends in the string overload once the lambda has been turned into SQL.
      return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.NoMessageBox);
    }


    private static List<_eBankovniUcetAgendaP2O> getListFromDBStore(DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NoMessageBox,
      string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      // The column mapping lets the visitor turn property references in the lambda into SQL column
      // expressions, such as Ucet into HL.ucet, before the string overload does the load.
      Dictionary<string, string> columnMapping = Base4P2O<_eBankovniUcetAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eBankovniUcetAgendaP2O));
      string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

      return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }


    /// <summary>
    /// The enum member's name is the string key in the base store, e.g.
    /// AdditionalParamsEnum.eKodyBanky_id is stored under "eKodyBanky_id".
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
      string param = _param.ToString();
      base.SetAdditionalParam(param, _value);
    }

    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
      string param = _param.ToString();
      return base.GetAdditionalParam(param);
    }

    #endregion

    #region "CYVETO metody"

    /// <summary>
    /// sessionId must be set before SetWhereStringFromExpressinTree, because that method passes the
    /// field, not the argument, to the expression visitor.
    /// </summary>
    private static List<_eBankovniUcetAgendaP2O> GetListFromDBStoreNew(DBGuid sId, 
      CYVETOWhereParamsDef whereParams = null, 
      Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null, 
      Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
      _eBankovniUcetAgendaP2O ent = new _eBankovniUcetAgendaP2O();
      ent.sessionId = sId;
      ent.cyvetoOrderByColumns = orderByColumns;
      ent.SetWhereStringFromExpressinTree(expression);
      // This assigns the where parameters. A null here is replaced by an empty definition on the
      // next read of CYVETOWhereParams.
      ent.CYVETOWhereParams = whereParams;

      ent.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.NoMessageBox, null, null);

      return ent.GetList();
    }


    /// <summary>
    /// The same mapping and visitor as the list loaders build the where string. Parameter keys are
    /// turned into their enum names, and a null dictionary stays null instead of becoming an empty
    /// one.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId,
    Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null,
    Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      Dictionary<string, string> columnMapping = Base4P2O<_eBankovniUcetAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eBankovniUcetAgendaP2O));
      string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eBankovniUcetAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
    }


    /// <summary>
    /// Counts the matching rows and reports whether at least one exists.
    /// </summary>
    public static bool ExistsRecords(DBGuid sId,
    Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression,
    Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// Loads in MaxSingleZaznam mode. SingleOrDefault then gives null for an empty list and throws
    /// if the list still holds more than one row.
    /// </summary>
    public static _eBankovniUcetAgendaP2O GetSingleOrNull(DBGuid sId, 
      Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression, 
      Dictionary<AdditionalParamsEnum, object> parameters = null,
      string textProViceZaznamuOnlyMessageBoxException = null)
    {
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.MaxSingleZaznam, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }


    /// <summary>
    /// Loads in NullAndSingleJenomZaznam mode and passes both message texts. Single throws
    /// InvalidOperationException unless exactly one row comes back.
    /// </summary>
    public static _eBankovniUcetAgendaP2O GetSingle(DBGuid sId,
      Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression, 
      Dictionary<AdditionalParamsEnum, object> parameters = null,
      string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.NullAndSingleJenomZaznam, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }



    #region "CYVETO členy"

    /// <summary>
    /// Loads of this class neither filter by accounting year nor add DISTINCT, and saving does not
    /// go directly through SQL.
    /// </summary>
    public override bool UkladatPrimoPresSQL
    {
      get { return false; }
    }
    
    public override bool GetCYVETOUseUcetniRok() { return false; }
    public override bool GetCYVETOUseSelectDistinct() { return false; }

    
    #region CYVETO WhereParamsDef

    /// <summary>
    /// Filter set that turns typed properties into a parameterised where fragment over the HL
    /// alias.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
      public CYVETOWhereParamsDef()
      {
        // EKodyBanky_id is set from a null string. GetComposedWhere uses it only when its IsNull
        // is false.
        EKodyBanky_id = (DBGuid)(string)null;

      }
      

      
      string eKodyBanky_id_expression { get { return @"HL.eKodyBanky_id = @eKodyBanky_id"; } }
      [System.ComponentModel.DefaultValue(null)]
      public DBGuid EKodyBanky_id { get; set; }

      
      string id_expression { get { return @"HL.[id] = @id"; } }
       public override string GetComposedWhere()
      {
        string cyvetoWhere = null;

       


      if (!this.Id.IsNull)
      {
        cyvetoWhere = addWhereParamToWhere(cyvetoWhere, id_expression, "@id", "'" + Id.ToString() + "'");
      }
      else
       if (!this.EKodyBanky_id.IsNull)
      {
        cyvetoWhere = addWhereParamToWhere(cyvetoWhere, eKodyBanky_id_expression, "@eKodyBanky_id", "'" + EKodyBanky_id.ToString() + "'");
      }


        return cyvetoWhere;
      }

    }

    #endregion

    /// <summary>
    /// Stays null unless a caller sets it, and then GetOrderByString returns null.
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
    /// <summary>
    /// The base field is typed more broadly, hence the cast. Reading the getter creates an empty
    /// definition when the field is null, so it never returns null.
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams
    {
      get
      {
        if (cyvetoWhereParams == null)
          cyvetoWhereParams = new CYVETOWhereParamsDef();

        return (CYVETOWhereParamsDef)cyvetoWhereParams;
      }
      set { cyvetoWhereParams = value; }
    }


    /// <summary>
    /// Reading this getter stores an empty dictionary, so GetOrderByString then gets an empty
    /// dictionary instead of null.
    /// </summary>
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
    {
      get
      {
        if (cyvetoOrderByColumns == null)
          cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

        return cyvetoOrderByColumns;
      }
      set { cyvetoOrderByColumns = value; }
    }


    #region WhereFromEpressionTree

        
    /// <summary>
    /// Uses the sessionId field, which must be set first. Stores the result in whereFromExpression
    /// and also returns it.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression)
    {
      Dictionary<string, string> columnMapping = Base4P2O<_eBankovniUcetAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eBankovniUcetAgendaP2O));
      whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMapping);

      return whereFromExpression;
    }
 
    #endregion

    #region GetOrderBy

    /// <summary>
    /// None keys are dropped and the rest are converted to their names. For example {ucet: Asc,
    /// None: Desc} becomes {"ucet": Asc} before getOrderByString builds the clause.
    /// </summary>
    protected override string GetOrderByString()
    {
      string orderByColumns = null;
      if (cyvetoOrderByColumns != null)
      {
        orderByColumns = getOrderByString(cyvetoOrderByColumns
                .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                .ToDictionary(k => k.Key.ToString(), v => v.Value));
      }

      return orderByColumns;
    }

    #endregion


    /// <summary>
    /// ColumnName values match the SSWSQLSelectColumnNamesEnum members apart from None, which is
    /// what makes order-by keys converted by name line up with columns. A new column needs an entry
    /// here, an enum member and a mapped property. The mena column comes from the ME join.
    /// </summary>
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {
      return new List<SSWSQLSelectColumnDetails>()
      {
        new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
        new SSWSQLSelectColumnDetails { ColumnName = "ucet", ColumnExpression = "HL.[ucet]" },
        new SSWSQLSelectColumnDetails { ColumnName = "hlavniUcet", ColumnExpression = "HL.[hlavniUcet]" },
        new SSWSQLSelectColumnDetails { ColumnName = "poznamka", ColumnExpression = "HL.[poznamka]" },
        new SSWSQLSelectColumnDetails { ColumnName = "eKodyBanky_id", ColumnExpression = "HL.[eKodyBanky_id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "cMena_id", ColumnExpression = "HL.[cMena_id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
        new SSWSQLSelectColumnDetails { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },
        new SSWSQLSelectColumnDetails { ColumnName = "mena", ColumnAlias = "mena", ColumnExpression = "ME.kod" }
      };
    }

    /// <summary>
    /// The left join keeps accounts without a matching cMena row, and their mena column is then
    /// NULL.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
      return new SSWSQLFromAndJoinsDetails() 
      {
        FromDetails = { TableName = @"isp_eBankovniUcet", Alias = @"HL" },
        JoinsDetails = 
        {
          { "ME", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = @"cMena", Alias = @"ME", Conditions = @"HL.cMena_id = ME.id" } }
        }
      };
    }

    /// <summary>
    /// Returns no fixed condition, so only the caller's filters limit the rows.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
      return null;
    }

    /// <summary>
    /// These attribute strings are the SQL the expression visitor writes for each property in a
    /// lambda filter.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }

    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }

    [MDASQLSelectColumnMapping("HL.ucet")]
    public DBString Ucet { get; set; }

    [MDASQLSelectColumnMapping("HL.hlavniUcet")]
    public DBBool HlavniUcet { get; set; }

    [MDASQLSelectColumnMapping("HL.poznamka")]
    public DBString Poznamka { get; set; }

    [MDASQLSelectColumnMapping("HL.eKodyBanky_id")]
    public DBGuid EKodyBanky_id { get; set; }

    [MDASQLSelectColumnMapping("HL.cMena_id")]
    public DBGuid CMena_id { get; set; }

    [MDASQLSelectColumnMapping("HL.platnostOd")]
    public DBDateTime PlatnostOd { get; set; }

    [MDASQLSelectColumnMapping("HL.platnostDo")]
    public DBDateTime PlatnostDo { get; set; }

    /// <summary>
    /// Comes from the joined cMena table, not from HL.
    /// </summary>
    [MDASQLSelectColumnMapping("ME.kod")]
    public DBString Mena { get; set; }

    /// <summary>
    /// Returns true in every case.
    /// </summary>
    public bool CYVETOExpressionIsAktual()
    {
      return true;
    }

    #region SQL definice

    /// <summary>
    /// The member names are used as string keys for additional parameters and for the count query's
    /// provider parameters.
    /// </summary>
    public enum AdditionalParamsEnum
    {
      None,

      eKodyBanky_id,
      orderby,
      join
      
    }

    #region SSWSQLSelectColumnNamesEnum 

    /// <summary>
    /// None is filtered out of order-by keys before their names reach SQL.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
      None,

      id,
      lastVersion,
      ucet,
      hlavniUcet,
      poznamka,
      eKodyBanky_id,
      cMena_id,
      platnostOd,
      platnostDo,

      mena
      
    }

    #endregion


    #endregion


    #endregion


    #endregion

  }

}
