/*
 * Maps rows of isp_eKodyFunkceStatu, inner-joined with its provider table and with
 * isp_eKodyFunkceStatuSpravce, to typed objects, and loads them as lists, single rows, counts or
 * existence checks. Callers pass either a raw where string or a lambda expression. The expression
 * path builds a property-to-column map from the MDASQLSelectColumnMapping attributes, turns the
 * lambda into SQL through GetSQLWhere, and joins the string path. The string path fills a
 * throwaway instance with parameters and the where, loads it, and returns its list. The nested
 * CYVETOWhereParamsDef, the typed order-by dictionary and the SELECT/FROM descriptions give the
 * base class a second way to compose the query.
 */
using System;
using System.Linq;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{

/// <summary>
/// Each instance is one loaded row. A fresh instance also carries query settings such as additional
/// params, Where, where-params and ordering into LoadDataFromDataStore, after which GetList yields
/// the rows.
/// </summary>
[Serializable]
public class _eKodyFunkceStatuFormularAgendaP2O : CYVETO.MileRio.Base4P2O<_eKodyFunkceStatuFormularAgendaP2O, CYVETO.MileRio.SmallBaseObject>
{
    private CYVETO.MileRio.DBGuid _Id;
    private CYVETO.MileRio.DBInt _LastVersion;
    private CYVETO.MileRio.DBString _Kod;
    private CYVETO.MileRio.DBString _Popis;
    private CYVETO.MileRio.DBString _Poskytovatel;
    
    /// <summary>
    /// The same literal is hard-coded in GetRecordsCount, so renaming it here alone would make
    /// counts query a different procedure than loads.
    /// </summary>
    protected override string ProcedureName {
        get {
            return "_eKodyFunkceStatuFormularAgenda";
        }
    }
    
    /// <summary>
    /// Enum keys become their member names through ToString, so AdditionalParamsEnum.cUzivatel_ID
    /// is sent as "cUzivatel_ID". _where is passed through untouched. This overload always asks for
    /// multiple records and passes no message texts.
    /// </summary>
    public static System.Collections.Generic.List<_eKodyFunkceStatuFormularAgendaP2O> GetListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> _addParams=null, string _where=null) {
        return getListFromDBStore(sId, _addParams==null? null: _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value), _where, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.MultipleRecords, null, null);
    }
    
    /// <summary>
    /// Parameters and Where must be set before LoadDataFromDataStore, because the load reads them
    /// from this temporary instance. A null _addParams simply skips the loop. The list returned is
    /// the temporary instance's GetList result.
    /// </summary>
    private static System.Collections.Generic.List<_eKodyFunkceStatuFormularAgendaP2O> getListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<string, object> _addParams=null, string _where=null, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition=CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.MultipleRecords, string textProViceZaznamuOnlyMessageBoxException=null, string textProNullOnlyMessageBoxException=null) {
        _eKodyFunkceStatuFormularAgendaP2O loadedTempInstance = new _eKodyFunkceStatuFormularAgendaP2O();
        if (_addParams != null)
            foreach (System.Collections.Generic.KeyValuePair<string, object> prm in _addParams)
                loadedTempInstance.SetAdditionalParam(prm.Key, prm.Value);
        loadedTempInstance.Where=_where;
        loadedTempInstance.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        return loadedTempInstance.GetList();
    }

    /// <summary>
    /// Overload resolution sends this call to the private expression-based loader below, with the
    /// same defaults as the public string overload.
    /// </summary>
    public static System.Collections.Generic.List<_eKodyFunkceStatuFormularAgendaP2O> GetListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> _addParams=null, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression=null) {
        return getListFromDBStore(sId, _addParams, expression);
    }
    
    /// <summary>
    /// GetSQLWhere receives dbParameters by ref, together with the attribute column map (for
    /// example Kod to HL.kod). Any parameters it adds travel with the where string into the
    /// string-based loader. There they are set one by one as additional params.
    /// </summary>
    private static System.Collections.Generic.List<_eKodyFunkceStatuFormularAgendaP2O> getListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> _addParams=null, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression=null, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition=CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.MultipleRecords, string textProViceZaznamuOnlyMessageBoxException=null, string textProNullOnlyMessageBoxException=null) {
        System.Collections.Generic.Dictionary<string, string> SQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuFormularAgendaP2O));
        CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters dbParameters = CYVETO.MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams==null? null: _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
        string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref dbParameters, SQLSelectColumnMapping);
        return getListFromDBStore(sId, dbParameters, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    /// <summary>
    /// These two wrappers store and read the string-keyed param under the enum member's name, the
    /// same key form used by the static loaders.
    /// </summary>
    public void SetAdditionalParam(_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum _param, object _value)
    {
        string stringParam = _param.ToString();
        SetAdditionalParam(stringParam, _value);
    }

    public object GetAdditionalParam(_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum _param)
    {
        string stringParam = _param.ToString();
        return GetAdditionalParam(stringParam);
    }

    #region "PART for CYVETO generated code"

    /// <summary>
    /// Filters used when the base class composes its where from typed values rather than from an
    /// expression or raw string.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : CYVETO.MileRio.SSWSQLWhereParamsBase {
        private CYVETO.MileRio.DBGuid _cUzivatel_ID;
        private CYVETO.MileRio.DBString _projektEDS;

        public CYVETOWhereParamsDef()
            :
                base() {
            // Going through a null string gives each filter a value that reports IsNull.
            // GetComposedWhere then leaves an unset filter out entirely.
            this.CUzivatel_ID = (CYVETO.MileRio.DBGuid)(String)null;
            this.ProjektEDS = (CYVETO.MileRio.DBString)(String)null;
        }

        /// <summary>
        /// Each template is passed to addWhereParamToWhere with its placeholder name and a quoted
        /// literal built from the property value.
        /// </summary>
        private string cUzivatel_ID_expression {
            get {
                return "cUzivatel_ID=@cUzivatel_ID";
            }
        }
        [System.ComponentModel.DefaultValueAttribute((string)null)]
        public CYVETO.MileRio.DBGuid CUzivatel_ID {
            get {
                return _cUzivatel_ID;
            }
            set {
                _cUzivatel_ID = value;
            }
        }

        private string projektEDS_expression {
            get {
                // The ProjektEDS filter targets the typ column, not a column of the same name.
                return "typ=@projektEDS";
            }
        }
        [System.ComponentModel.DefaultValueAttribute((string)null)]
        public CYVETO.MileRio.DBString ProjektEDS {
            get {
                return _projektEDS;
            }
            set {
                _projektEDS = value;
            }
        }

        private string id_expression {
            get {
                return "HL.[id] = @id";
            }
        }

        /// <summary>
        /// Id takes priority: when it is set, CUzivatel_ID and ProjektEDS are ignored even if
        /// filled. With nothing set the result stays null. For example, CUzivatel_ID set plus
        /// ProjektEDS "A'B" adds two conditions, the second with the literal 'A''B'.
        /// </summary>
        public override string GetComposedWhere() {
            string whereString = null;
            if (!Id.IsNull) {
                whereString = addWhereParamToWhere(whereString, id_expression, "@id", "'" + Id.ToString() + "'");
            }
            else {
                if (!this.CUzivatel_ID.IsNull) {
                    whereString = addWhereParamToWhere(whereString, cUzivatel_ID_expression, "@cUzivatel_ID", "'" + CUzivatel_ID.ToString() + "'");
                }
                if (!this.ProjektEDS.IsNull) {
                    // Only this string value has its single quotes doubled; the Guid values are
                    // wrapped in quotes as they are.
                    whereString = addWhereParamToWhere(whereString, projektEDS_expression, "@projektEDS", "'" + ProjektEDS.ToString().Replace("'", "''") + "'");
                }
            }

            return whereString;
        }
    }

    /// <summary>
    /// GetMDASQLSelectColumnMapping reads these attribute values, so they are what expression
    /// translation relates each property to. Poskytovatel comes from the joined KP alias, not from
    /// HL.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public CYVETO.MileRio.DBGuid Id {
        get { return _Id; }
        set { _Id = value; }
    }
    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public CYVETO.MileRio.DBInt LastVersion {
        get { return _LastVersion; }
        set { _LastVersion = value; }
    }
    [MDASQLSelectColumnMapping("HL.kod")]
    public CYVETO.MileRio.DBString Kod {
        get { return _Kod; }
        set { _Kod = value; }
    }
    [MDASQLSelectColumnMapping("HL.popis")]
    public CYVETO.MileRio.DBString Popis {
        get { return _Popis; }
        set { _Popis = value; }
    }
    [MDASQLSelectColumnMapping("KP.poskytovatel")]
    public CYVETO.MileRio.DBString Poskytovatel {
        get { return _Poskytovatel; }
        set { _Poskytovatel = value; }
    }
    /// <summary>
    /// Member names become parameter keys through ToString, so renaming a member changes the key
    /// sent to the data layer.
    /// </summary>
    public enum AdditionalParamsEnum {
        None,
        cUzivatel_ID,
        projektEDS,
        orderby,
        join,
        id
    }

    /// <summary>
    /// This variant filters through CYVETOWhereParamsDef and sorts by typed columns instead of
    /// using a string dictionary of params; it always loads many rows.
    /// </summary>
    private static System.Collections.Generic.List<_eKodyFunkceStatuFormularAgendaP2O> GetListFromDBStoreNew(CYVETO.MileRio.DBGuid sId, CYVETO.EDS.Ciselniky._eKodyFunkceStatuFormularAgendaP2O.CYVETOWhereParamsDef whereParams=null, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression=null, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns=null) {
        // sessionId must be set before SetWhereStringFromExpressinTree, which passes it to
        // GetSQLWhere. Ordering is assigned to the field directly, so a null orderByColumns leaves
        // GetOrderByString returning null. Assigning a null whereParams means the next read of
        // CYVETOWhereParams creates an empty one.
        _eKodyFunkceStatuFormularAgendaP2O loadedTempInstance = new _eKodyFunkceStatuFormularAgendaP2O();
        loadedTempInstance.sessionId = sId;
        loadedTempInstance.cyvetoOrderByColumns = orderByColumns;
        loadedTempInstance.SetWhereStringFromExpressinTree(expression);
        loadedTempInstance.CYVETOWhereParams = whereParams;
        loadedTempInstance.LoadDataFromDataStore(sId, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.MultipleRecords, null, null);
        return loadedTempInstance.GetList();
    }

    /// <summary>
    /// The where and parameters are built exactly as in the expression loader, but no ordering or
    /// load-definition applies. Only the row count comes back.
    /// </summary>
    public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression=null, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> parameters=null) {
        System.Collections.Generic.Dictionary<string,string> SQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuFormularAgendaP2O));
        CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters dbParameters = CYVETO.MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters==null? null: parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
        string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref dbParameters, SQLSelectColumnMapping);
        // The row count is sent with dbParameters, so any parameters GetSQLWhere added while
        // translating the expression are passed along with the where string.
        return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyFunkceStatuFormularAgenda", sId, where, dbParameters);
    }

    /// <summary>
    /// Runs a full count and reports whether it is above zero.
    /// </summary>
    public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> parameters=null) {
        return GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// The loader is told to expect at most one record and gets the text for the too-many case.
    /// SingleOrDefault then turns an empty list into null.
    /// </summary>
    public static _eKodyFunkceStatuFormularAgendaP2O GetSingleOrNull(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> parameters=null, string textProViceZaznamuOnlyMessageBoxException=null) {
        return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleRecordOrNullWithException, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }

    /// <summary>
    /// Both message texts are forwarded so the loader can report none or many. Single additionally
    /// throws if the list does not hold exactly one row.
    /// </summary>
    public static _eKodyFunkceStatuFormularAgendaP2O GetSingle(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression, System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.AdditionalParamsEnum, object> parameters=null, string textProViceZaznamuOnlyMessageBoxException=null, string textProNullOnlyMessageBoxException=null) {
        return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleRecordWithException, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }

    /// <summary>
    /// Urcuje aby se neukladalo primo do sql, ale vzdy se pouzilo update.
    /// </summary>
    public override bool UkladatPrimoPresSQL {
        get {
            return false;
        }
    }

    /// <summary>
    /// Both switches return false, opting this query out of the base behaviours they control.
    /// </summary>
    public override bool GetCYVETOUseUcetniRok() {
        return false;
    }
    public override bool GetCYVETOUseSelectDistinct() {
        return false;
    }

    public _eKodyFunkceStatuFormularAgendaP2O.CYVETOWhereParamsDef CYVETOWhereParams {
        // The where-params object is created on first read, so callers can set filters without
        // checking for null; the cast assumes only CYVETOWhereParamsDef is ever stored.
        get {
            if (cyvetoWhereParams == null)
                cyvetoWhereParams = new _eKodyFunkceStatuFormularAgendaP2O.CYVETOWhereParamsDef();
            return (_eKodyFunkceStatuFormularAgendaP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
        }
        set {
            cyvetoWhereParams = value;
        }
    }

    /// <summary>
    /// Null by default. Only the CYVETOOrderByColumns getter or GetListFromDBStoreNew replaces it.
    /// </summary>
    private System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
    public System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns {
        get {
            if (cyvetoOrderByColumns == null)
                cyvetoOrderByColumns = new System.Collections.Generic.Dictionary<_eKodyFunkceStatuFormularAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
            return cyvetoOrderByColumns;
        }
        set {
            cyvetoOrderByColumns = value;
        }
    }

    /// <summary>
    /// dbParameters starts null, so only parameters produced by this expression come back. Each is
    /// copied into this instance's additional params. The where is kept in whereFromExpression and
    /// also returned.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<System.Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression) {
        System.Collections.Generic.Dictionary<string,string> SQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuFormularAgendaP2O));
        CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters dbParameters = null;
        this.whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref dbParameters, SQLSelectColumnMapping);
        if (dbParameters != null) {
            foreach (System.Collections.Generic.KeyValuePair<string, object> param in dbParameters)
                SetAdditionalParam(param.Key, param.Value);
        }
        return whereFromExpression;
    }

    /// <summary>
    /// Keys reach getOrderByString as enum member names such as "kod", which match the ColumnName
    /// values listed by GetSSWSQLSelectColumns.
    /// </summary>
    protected override string GetOrderByString() {
        if (cyvetoOrderByColumns == null)
            return null;
        // The None entry is dropped before the keys and directions are turned into their names, so
        // it never reaches the ORDER BY. An empty dictionary is still passed on, while a null one
        // yields null. Reading CYVETOOrderByColumns replaces null with an empty dictionary.
        return getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != _eKodyFunkceStatuFormularAgendaP2O.SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), p => p.Value.ToString()));
    }

    /// <summary>
    /// ColumnName values come from SSWSQLSelectColumnNamesEnum names. This list, that enum and the
    /// property attributes must stay aligned when a column is added or renamed. None has no entry
    /// here.
    /// </summary>
    public override System.Collections.Generic.List<CYVETO.MileRio.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() {
        return new System.Collections.Generic.List<CYVETO.MileRio.SSWSQLSelectColumnDetails>() {
                new CYVETO.MileRio.SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.id.ToString(), ColumnExpression = "HL.[id]"},
                new CYVETO.MileRio.SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.lastVersion.ToString(), ColumnExpression = "HL.[lastVersion]"},
                new CYVETO.MileRio.SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.kod.ToString(), ColumnExpression = "HL.[kod]"},
                new CYVETO.MileRio.SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.popis.ToString(), ColumnExpression = "HL.[popis]"},
                new CYVETO.MileRio.SSWSQLSelectColumnDetails() { ColumnName = SSWSQLSelectColumnNamesEnum.poskytovatel.ToString(), ColumnExpression = "KP.poskytovatel"}
        };
    }

    /// <summary>
    /// Both joins are inner (IsLeftJoin false), so an HL row without a matching provider or without
    /// any KFS row is excluded. If several KFS rows match one HL row, it appears several times,
    /// since DISTINCT is off.
    /// </summary>
    public override CYVETO.MileRio.SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() {
        return new CYVETO.MileRio.SSWSQLFromAndJoinsDetails {
            FromDetails = {
                          TableName = "isp_eKodyFunkceStatu",
                          Alias = "HL"
                      },
            JoinsDetails = {
                              {"KP", new CYVETO.MileRio.SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_eKodyPoskytovatel", Alias = "KP", Conditions = "HL.eKodyPoskytovatel_id = KP.id" } },
                              {"KFS", new CYVETO.MileRio.SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_eKodyFunkceStatuSpravce", Alias = "KFS", Conditions = "KFS.eKodyFunkceStatu_id = HL.id" } }
                          }
        };
    }

    /// <summary>
    /// Null means no fixed condition is added to every query of this type.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition() {
        return null;
    }
    /// <summary>
    /// Names here double as select column names and order-by keys. None is the placeholder that
    /// GetOrderByString filters out.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum {
        None, id, lastVersion, kod, popis, poskytovatel
    }
    /// <summary>
    /// Unconditionally true; nothing in the object's state is checked.
    /// </summary>
    public bool CYVETOExpressionIsAktual() {
        return true;
    }
    #endregion
}
}
