/*
 * Loads rows of table isp_ePriloha, aliased HL, into instances of this class. Each static entry
 * point builds a fresh instance, copies additional parameters and a WHERE string onto it, calls
 * LoadDataFromDataStore and returns GetList. A lambda filter is first turned into SQL text by
 * CYVETOExpressionVisitorForLoadToList, using the column mapping requested for this type. The base
 * class reads the select list, FROM clause, ordering and where parameters through the overrides
 * below. Counting sends the same translated filter to the named procedure instead of loading rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// An instance is the query carrier: filter text, parameters and ordering are set on it before
  /// loading. The loaded list's elements are of this same type, with one property per selected
  /// column.
  /// </summary>
  [Serializable]
  public class _ePrilohaAgendaP2O : Base4P2O<_ePrilohaAgendaP2O, SmallBaseObject>
  {

    #region AdditionalParams constants
    /// <summary>
    /// Keys for extra query parameters. SetAdditionalParam stores each under its enum name, so
    /// AdditionalParamsEnum.orderby is stored under the string "orderby".
    /// </summary>
    public enum AdditionalParamsEnum
    {
      None,
      orderby,
      join,
      eProjekt_id
    }
    #endregion

    #region Additional parameter
    /// <summary>
    /// GetRecordsCount passes the literal "_ePrilohaAgenda" on its own, so renaming the procedure
    /// means changing both places.
    /// </summary>
    protected override string ProcedureName
    {
      #region ProcedureName
      get { return "_ePrilohaAgenda"; }
      #endregion
    }
    #endregion ProcedureName

    #region GetListFromDBStore
    public static List<_ePrilohaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
    {
      #region GetListFromDBStore PUBLIC
      return getListFromDBStore(sId, _addParams, _where);
      #endregion
    }

    /// <summary>
    /// A new instance per call keeps parameters and filter from one query out of the next. A null
    /// _addParams simply skips the copy. Where is assigned even when null, and the list-definition
    /// mode and the two message texts are handed unchanged to LoadDataFromDataStore.
    /// </summary>
    private static List<_ePrilohaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.List, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      #region GetListFromDBStore PRIVATE
      _ePrilohaAgendaP2O _p2O = new _ePrilohaAgendaP2O();

      if (_addParams != null)
      {
        foreach (AdditionalParamsEnum _key in _addParams.Keys)
        {
          _p2O.SetAdditionalParam(_key, _addParams[_key]);
        }
      }

      _p2O.Where = _where;
      _p2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

      return _p2O.GetList();
      #endregion
    }

    public static List<_ePrilohaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_ePrilohaAgendaP2O, bool>> expression = null)
    {
      #region GetListFromDBStore PUBLIC Expression
      return getListFromDBStore(sId, _addParams, expression);
      #endregion
    }

    /// <summary>
    /// Translates the lambda into SQL text and then reuses the string-based overload, so both
    /// public paths share one load routine.
    /// </summary>
    private static List<_ePrilohaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_ePrilohaAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.List, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      #region GetListFromDBStore PRIVATE Expression

      // The mapping is taken from this type, so it pairs with the MDASQLSelectColumnMapping
      // attributes on the properties at the end of the class.
      Dictionary<string, string> mdaColumnMapping = GetMDASQLSelectColumnMapping(typeof(_ePrilohaAgendaP2O));
      string whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaColumnMapping);

      return getListFromDBStore(sId, _addParams, whereFromExpression, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      #endregion
    }

    #endregion GetListFromDBStore

    #region SetAdditionalParam, GetAdditionalParam
    /// <summary>
    /// Converts the enum to its name before storing, so the enum form and the string form of a key
    /// reach the same entry in the base store.
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
      string _key = _param.ToString();
      base.SetAdditionalParam(_key, _value);
    }

    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
      string _key = _param.ToString();
      return base.GetAdditionalParam(_key);
    }
    #endregion SetAdditionalParam, GetAdditionalParam
    
    #region GetListFromDBStoreNew
    /// <summary>
    /// Unlike the public overloads, this path sets session, ordering, translated filter and where
    /// parameters directly on the instance instead of going through additional parameters.
    /// </summary>
    private static List<_ePrilohaAgendaP2O> GetListFromDBStoreNew
      (DBGuid sId
      , CYVETOWhereParamsDef whereParams = null
      , Expression<Func<_ePrilohaAgendaP2O, bool>> expression = null
      , Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
      #region GetListFromDBStoreNew

      var _p2O = new _ePrilohaAgendaP2O();

      // sessionId must be set before SetWhereStringFromExpressinTree, which reads it when
      // translating the expression.
      _p2O.sessionId = sId;
      // Assigned to the field rather than the property, so a null argument stays null and
      // GetOrderByString then yields no ordering.
      _p2O.cyvetoOrderByColumns = orderByColumns;
      _p2O.SetWhereStringFromExpressinTree(expression);
      // Assigning null here is harmless: the CYVETOWhereParams getter recreates an empty
      // parameter set on next read.
      _p2O.CYVETOWhereParams = whereParams;

      _p2O.LoadDataFromDataStore(sId);

      return _p2O.GetList();
      #endregion
    }

    #endregion GetListFromDBStoreNew
    
    #region Count
    /// <summary>
    /// Counts matching rows without loading them. Parameter keys are converted to their enum names,
    /// so AdditionalParamsEnum.eProjekt_id becomes "eProjekt_id", and a null dictionary is passed
    /// on as null.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      #region Count

      Dictionary<string, string> mdaColumnMapping = GetMDASQLSelectColumnMapping(typeof(_ePrilohaAgendaP2O));
      string whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaColumnMapping);

      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_ePrilohaAgenda", sId, whereFromExpression, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
      #endregion
    }
    #endregion Count

    #region ExistsRecords
    public static bool ExistsRecords(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      #region ExistsRecords
      // Counts every match rather than stopping at the first one.
      return GetRecordsCount(sId, expression, parameters) > 0;
      #endregion
    }
    #endregion

    #region GetSingleOrNull
    public static _ePrilohaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      #region GetSingleOrNull
      // Loads with the LeastOneRecord mode and then applies SingleOrDefault, which returns null
      // for an empty list and throws InvalidOperationException when more than one row comes back.
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LeastOneRecord, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
      #endregion
    }
    #endregion

    #region GetSingle
    public static _ePrilohaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      #region GetSingle
      // Loads with the ExactlyOneRecord mode and both message texts, and Single then throws
      // InvalidOperationException unless exactly one row is returned.
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ExactlyOneRecord, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
      #endregion
    }
    #endregion


    /// <summary>
    /// Fixed false answers to base-class switches for this query; UkladatPrimoPresSQL, the
    /// accounting-year switch and DISTINCT all report false.
    /// </summary>
    public override bool UkladatPrimoPresSQL { get { return false; } }
    public override bool GetCYVETOUseUcetniRok() { return false; }

    public override bool GetCYVETOUseSelectDistinct() { return false; }

    #region CYVETOWhereParams
    /// <summary>
    /// The getter never returns null; it creates and stores an empty CYVETOWhereParamsDef on first
    /// access.
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams
    {
      get
      {
        if (this.cyvetoWhereParams == null)
          this.cyvetoWhereParams = new CYVETOWhereParamsDef();

        return (CYVETOWhereParamsDef)this.cyvetoWhereParams;
      }

      set { this.cyvetoWhereParams = value; }
    }
    #endregion CYVETOWhereParams
    
    #region CYVETOOrderByColumns
    /// <summary>
    /// Backing field read directly by GetOrderByString, so only this field's null state decides
    /// whether ordering is produced; the property getter instead replaces null with an empty
    /// dictionary.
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
      set { cyvetoOrderByColumns = value; }
    }
    #endregion CYVETOOrderByColumns

    #region SetWhereStringFromExpressinTree
    /// <summary>
    /// Stores the translated text in the inherited whereFromExpression and also returns it.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(Expression<Func<_ePrilohaAgendaP2O, bool>> expression)
    {
      #region SetWhereStringFromExpressinTree

      Dictionary<string, string> mdaColumnMapping = GetMDASQLSelectColumnMapping(typeof(_ePrilohaAgendaP2O));
      whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaColumnMapping);
      return whereFromExpression;
      #endregion SetWhereStringFromExpressinTree
    }
    #endregion SetWhereStringFromExpressinTree

    #region GetSSWSQLSelectColumns, GetSSWSQLFromAndJoins, GetFixedWhereCondition, GetOrderByString
    /// <summary>
    /// Named filters composed into a WHERE fragment through placeholder templates.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
      public CYVETOWhereParamsDef()
      {
        #region Constructor = default values
        // The project filter starts as a DBGuid converted from a null string, the same value the
        // DefaultValue attribute declares.
        this.eProjekt_id = (DBGuid)(string)null;

        #endregion Constructor = default values
      }

      #region Columns Methods

      private string eProjekt_id_expression { get { return String.Concat(@"HL.[eProjekt_id]=@eProjekt_id"); } }

      private DBGuid eProjekt_id;

      [System.ComponentModel.DefaultValue((string)null)]
      public DBGuid EProjekt_id
      {
        get { return this.eProjekt_id; }
        set { this.eProjekt_id = value; }
      }

      #endregion Columns Methods

      #region Columns
      private string id_expression { get { return String.Concat(@"HL.[id] = @id"); } }

      #endregion Columns

      public override string GetComposedWhere()
      {
        #region GetComposedWhere
        string where = null;

        if (!this.Id.IsNull)
          where = addWhereParamToWhere(where, id_expression, "@id", String.Concat("'", this.Id.ToString(), "'")); else
        {
        if (!this.EProjekt_id.IsNull)
            where = addWhereParamToWhere(where, eProjekt_id_expression, "@eProjekt_id", String.Concat("'", this.EProjekt_id.ToString(), "'"));
        }

        return where;

        #endregion GetComposedWhere
      }
    }
    /// <summary>
    /// Enum names double as column names: GetOrderByString uses each key's ToString, so every entry
    /// must equal a ColumnName in GetSSWSQLSelectColumns.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
      None,
      id,
      lastVersion,
      nazevSouboru,
      cisloPriloha,
      popisDokumentu,
      anotaceDokumentu,
      datumZverejneniPrilohy,
      datumPodpisu,
      datumUcinnosti,
      datumUkonceniPlatnosti,
      ePrilohaDokument_id,
      odkaz,
      eProjekt_id
    }

    protected override string GetOrderByString()
    {
      #region GetOrderByString

      string orderBy = null;

      // The raw field is checked so that absent ordering returns null rather than an empty
      // ordering.
      if (this.cyvetoOrderByColumns != null)
      {
        // Keys become column-name strings; an entry datumPodpisu becomes the key "datumPodpisu"
        // with its direction value unchanged.
        var columns = this.cyvetoOrderByColumns.ToDictionary(k => k.Key.ToString(), v => v.Value);
        orderBy = base.getOrderByString(columns);
      }

      return orderBy;

      #endregion GetOrderByString
    }

    /// <summary>
    /// Each entry pairs the output column name with its HL-qualified expression; names must match
    /// the enum above and the alias from GetSSWSQLFromAndJoins.
    /// </summary>
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {
      #region GetSSWSQLSelectColumns
      return new List<SSWSQLSelectColumnDetails>
      {
                  new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "nazevSouboru", ColumnExpression = "HL.[nazevSouboru]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "cisloPriloha", ColumnExpression = "HL.[cisloPriloha]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "popisDokumentu", ColumnExpression = "HL.[popisDokumentu]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "anotaceDokumentu", ColumnExpression = "HL.[anotaceDokumentu]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "datumZverejneniPrilohy", ColumnExpression = "HL.[datumZverejneniPrilohy]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "datumPodpisu", ColumnExpression = "HL.[datumPodpisu]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "datumUcinnosti", ColumnExpression = "HL.[datumUcinnosti]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "datumUkonceniPlatnosti", ColumnExpression = "HL.[datumUkonceniPlatnosti]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "ePrilohaDokument_id", ColumnExpression = "HL.[ePrilohaDokument_id]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "odkaz", ColumnExpression = "HL.[odkaz]" },
                  new SSWSQLSelectColumnDetails { ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]" },
      };

      #endregion GetSSWSQLSelectColumns
    }

    /// <summary>
    /// The HL alias set here is the one every column expression, where template and mapping
    /// attribute in this class refers to.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
      #region GetSSWSQLFromAndJoins

      var sqlFromAndJoins = new SSWSQLFromAndJoinsDetails
      {
FromDetails = { TableName = "isp_ePriloha", Alias = "HL" },
      };

      return sqlFromAndJoins;

      #endregion GetSSWSQLFromAndJoins
    }

    /// <summary>
    /// Returning null means this class adds no fixed condition of its own to the WHERE clause.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
      #region GetCYVETOFixedWhereCondition
      return null;
      #endregion GetCYVETOFixedWhereCondition
    }
    #endregion GetSSWSQLSelectColumns, GetSSWSQLFromAndJoins, GetFixedWhereCondition, GetOrderByString

    #region Properties
    /// <summary>
    /// Each attribute names the HL column that the expression translator substitutes for this
    /// property when a lambda filter is turned into SQL.
    /// </summary>
    [MDASQLSelectColumnMapping(@"HL.id")]
    public DBGuid Id { get; set; }
    [MDASQLSelectColumnMapping(@"HL.lastVersion")]
    public DBInt LastVersion { get; set; }
    [MDASQLSelectColumnMapping(@"HL.nazevSouboru")]
    public DBString NazevSouboru { get; set; }
    [MDASQLSelectColumnMapping(@"HL.cisloPriloha")]
    public DBInt CisloPriloha { get; set; }
    [MDASQLSelectColumnMapping(@"HL.popisDokumentu")]
    public DBString PopisDokumentu { get; set; }
    [MDASQLSelectColumnMapping(@"HL.anotaceDokumentu")]
    public DBString AnotaceDokumentu { get; set; }
    [MDASQLSelectColumnMapping(@"HL.datumZverejneniPrilohy")]
    public DBDateTime DatumZverejneniPrilohy { get; set; }
    [MDASQLSelectColumnMapping(@"HL.datumPodpisu")]
    public DBDateTime DatumPodpisu { get; set; }
    [MDASQLSelectColumnMapping(@"HL.datumUcinnosti")]
    public DBDateTime DatumUcinnosti { get; set; }
    [MDASQLSelectColumnMapping(@"HL.datumUkonceniPlatnosti")]
    public DBDateTime DatumUkonceniPlatnosti { get; set; }
    [MDASQLSelectColumnMapping(@"HL.ePrilohaDokument_id")]
    public DBGuid EPrilohaDokument_id { get; set; }
    [MDASQLSelectColumnMapping(@"HL.odkaz")]
    public DBString Odkaz { get; set; }
    [MDASQLSelectColumnMapping(@"HL.eProjekt_id")]
    public DBGuid EProjekt_id { get; set; }
    #endregion Properties
  }
}
