/*
 * Loads user-activity records together with the error-log and SQL-trace entries recorded for the
 * same session during each activity's time span. Callers pass a session id plus either a raw WHERE
 * string or a LINQ expression. The expression overloads turn the expression into SQL and
 * parameters, using the column mappings on the properties, and then feed the same string-based
 * loader. That loader configures a fresh instance and lets the base class run the query described
 * by GetSSWSQLSelectColumns and GetSSWSQLFromAndJoins. The count, exists and single-record helpers
 * reuse the same translation, while ordering and the id filter travel as instance state in
 * CYVETOOrderByColumns and CYVETOWhereParams.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.MileRio;
using System.Data.SqlClient;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.AvisME.Servis
{
    /// <summary>
    /// Třída, která slouží pro spojení logu akcí a chybového logu a SQL trace
    /// </summary>
    [Serializable]
    public class cUserActivityErrorSQLTraceP2O : Base4P2O<cUserActivityErrorSQLTraceP2O, SmallBaseObject>
    {
        /// <summary>
        /// Columns of the activity table HL, from _id to _cas, each backed by a property of
        /// matching name below.
        /// </summary>
        private DBGuid _id;
        private DBInt _lastVersion;
        private DBGuid _cUzivatel_id;
        private DBString _objekt;
        private DBString _akce;
        private DBString _detail;
        private DBDateTime _casOd;
        private DBDateTime _casDo;
        private DBGuid _idSession;
        private DBString _nazevSluzby;
        private DBString _userPC;
        private DBString _rozsahDat;
        private DBString _typAkce;
        private DBString _error;
        private DBString _callStack;
        private DBInt _cas;
        /// <summary>
        /// Filled from the UZ user join, so it has no value when the activity's user id matches no
        /// user row.
        /// </summary>
        private DBString _login;
        /// <summary>
        /// Error-log fields carry an _ErrorLog suffix because names such as callStack and procName
        /// also exist on the activity or trace tables.
        /// </summary>
        private DBDateTime _errorDateTime_ErrorLog;
        private DBString _pcName_ErrorLog;
        private DBString _port_ErrorLog;
        private DBString _userName_ErrorLog;
        private DBString _agenda_ErrorLog;
        private DBString _className_ErrorLog;
        private DBString _procName_ErrorLog;
        private DBInt _line_ErrorLog;
        private DBString _errorType_ErrorLog;
        private DBString _errorMessage_ErrorLog;
        private DBString _callStack_ErrorLog;
        private DBInt _sqlMessageNumber_ErrorLog;
        private DBInt _sqlLineNumber_ErrorLog;
        private DBString _sqlServer_ErrorLog;
        private DBString _sqlProcName_ErrorLog;
        private DBGuid _session_id_ErrorLog;
        private DBInt _spid_ErrorLog;
        private DBString _sqlCommand_ErrorLog;
        private DBString _osVersion_ErrorLog;
        private DBString _hlUradovaHL_ErrorLog;
        /// <summary>
        /// Trace fields carry an _SQLTrace suffix for the same reason, for example procName, which
        /// ERRL also has.
        /// </summary>
        private DBInt _eventClass_SQLTrace;
        private DBString _textData_SQLTrace;
        private DBString _duration_SQLTrace;
        private DBDateTime _startTime_SQLTrace;
        private DBString _reads_SQLTrace;
        private DBString _writes_SQLTrace;
        private DBInt _cPU_SQLTrace;
        private DBString _readWrite_SQLTrace;
        private DBString _procName_SQLTrace;
        private DBString _session_id_SQLTrace;

        /// <summary>
        /// Data-source name handed to the base class; GetRecordsCount passes the same literal, so
        /// both must change together.
        /// </summary>
        protected override String ProcedureName
        {
            get
            {
                return "cUserActivityErrorSQLTrace";
            }
        }

        /// <summary>
        /// String-WHERE entry point. Each enum key becomes its member name, so
        /// AdditionalParamsEnum.id becomes the key "id". The where text goes to the private loader
        /// unchanged, with LoadToListDefinitionEnum.All, so any number of rows is accepted.
        /// </summary>
        public static List<cUserActivityErrorSQLTraceP2O> GetListFromDBStore
        (DBGuid sId, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> _addParams = null
        , string _where = null)
        {
            return getListFromDBStore(sId, _addParams == null ? null
                : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value)
                , _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        /// <summary>
        /// Common loader that every list and single-record path ends in. It builds a throwaway
        /// instance, copies each extra parameter onto it, sets the raw WHERE text, asks the base
        /// class to load rows for the session and returns them as a list. The two message texts are
        /// forwarded for the load definitions that demand exactly one row or at most one.
        /// </summary>
        static private List<cUserActivityErrorSQLTraceP2O> getListFromDBStore
        (DBGuid sId, Dictionary<string, object> _addParams = null
        , string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All
        , string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            cUserActivityErrorSQLTraceP2O rec = new cUserActivityErrorSQLTraceP2O();
            // A null dictionary means no extra parameters; an empty one just loops zero times.
            if (_addParams != null)
                foreach (var key in _addParams)
                    rec.SetAdditionalParam(key.Key, key.Value);
            rec.Where = _where;
            rec.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return rec.GetList();
        }
        /// <summary>
        /// Specifikuje podminku WHERE pomoci Linq expression
        /// </summary>
        public static List<cUserActivityErrorSQLTraceP2O> GetListFromDBStore
        (DBGuid sId, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> _addParams
        = null, Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression = null)
        {
            // _addParams has the enum-keyed type here, so this call binds to the expression-based
            // private loader, not the string-based one.
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        /// <summary>
        /// Translates the expression into SQL WHERE text. The column map ties property names to
        /// table-qualified columns. The enum-keyed parameters become provider parameters, which
        /// GetSQLWhere receives by ref, so it may replace or extend them. The resulting parameters
        /// and WHERE text then go to the string-based loader.
        /// </summary>
        static private List<cUserActivityErrorSQLTraceP2O> getListFromDBStore
        (DBGuid sId, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> _addParams
        = null, Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression = null
        , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All
        , string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> sqlColumnMapping = GetMDASQLSelectColumnMapping(typeof(cUserActivityErrorSQLTraceP2O));
            CYVETODataCommunication.CYVETODataProviderParameters parameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, sqlColumnMapping);
            // The explicit cast to Dictionary<string, object> is what routes this call to the
            // string-based overload rather than back to this one.
            return getListFromDBStore(sId, (Dictionary<string, object>)parameters, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// Na základě parametru předaného přes enum, nastaví hodnotu parametru
        /// </summary>
        public void SetAdditionalParam(cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum _param, object _value)
        {
            // Enum member names are the parameter keys, so renaming a member changes the key the
            // data layer sees.
            String ID = _param.ToString();
            this.SetAdditionalParam(ID, _value);
        }
        /// <summary>
        /// Na základě parametru předaného přes enum, získá hodnotu parametru
        /// </summary>
        public object GetAdditionalParam(cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum _param)
        {
            // Reads back under the same name-based key, so a value stored through the string
            // overload under that name is returned here too.
            String ID = _param.ToString();
            return this.GetAdditionalParam(ID);
        }

        /// <summary>
        /// Alternative loader driven by instance state instead of a WHERE string: session,
        /// ordering, expression-derived WHERE and id filter are all set on a new instance before
        /// loading.
        /// </summary>
        static private List<cUserActivityErrorSQLTraceP2O> GetListFromDBStoreNew
        (DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression = null
        , Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            cUserActivityErrorSQLTraceP2O rec = new cUserActivityErrorSQLTraceP2O();
            // sessionId must be set before the next-but-one step, because
            // SetWhereStringFromExpressinTree passes it to GetSQLWhere.
            rec.sessionId = sId;
            // Written to the field directly, so a null argument leaves ordering off;
            // GetOrderByString then returns null.
            rec.cyvetoOrderByColumns = orderByColumns;
            rec.SetWhereStringFromExpressinTree(expression);
            // Assigning null here is allowed; the CYVETOWhereParams getter later replaces it with
            // an empty definition.
            rec.CYVETOWhereParams = whereParams;
            rec.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
            return rec.GetList();
        }

        /// <summary>
        /// Vrátí počet záznamů, které vyhovují předané expression
        /// </summary>
        public static int GetRecordsCount(DBGuid sId
        , Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression = null, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Uses the same expression translation as the list loaders, but asks the data layer
            // for a row count instead of going through LoadDataFromDataStore.
            Dictionary<string, string> sqlColumnMapping = cUserActivityErrorSQLTraceP2O.GetMDASQLSelectColumnMapping(typeof(cUserActivityErrorSQLTraceP2O));
            CYVETODataCommunication.CYVETODataProviderParameters cyveto_parameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
                                expression,
                                sId,
                                ref cyveto_parameters,
                                sqlColumnMapping);
            // The data-source name is hard-coded here and must stay equal to ProcedureName.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cUserActivityErrorSQLTrace", sId, sqlWhere, cyveto_parameters);
        }

        /// <summary>
        /// Vrátí true pokud existují záznamy, které vyhovují předané expression
        /// </summary>
        public static bool ExistsRecords(DBGuid sId
        , Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Compares the full count with zero; any positive count gives true.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Vrátí záznam, který vyhovuje předané expression nebo null, záznamů může bejt nanejvyš 1
        /// </summary>
        public static cUserActivityErrorSQLTraceP2O GetSingleOrNull(DBGuid sId
        , Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> parameters = null
        , string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // LoadToListDefinitionEnum.SingleOrNull lets the load apply its at-most-one rule with
            // the supplied text. LINQ SingleOrDefault still throws InvalidOperationException on
            // two or more items and returns null on none. Because of the joins, a filter on Id
            // alone can match several rows when that activity has several error or trace entries
            // in its window.
            return cUserActivityErrorSQLTraceP2O.getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull
            , textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }



        /// <summary>
        /// Vrátí právě jeden záznam, který vyhovuje předané expression, v OOP pojetí se někdy nazývá load
        /// </summary>
        public static cUserActivityErrorSQLTraceP2O GetSingle(DBGuid sId
        , Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression, Dictionary<cUserActivityErrorSQLTraceP2O.AdditionalParamsEnum, object> parameters = null
        , string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Same path with the Single definition and both message texts. LINQ Single throws on
            // an empty list as well as on two or more items, so a null result is never returned.
            return cUserActivityErrorSQLTraceP2O.getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single
            , textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Returns false, so the base class is told not to save this object directly through SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false, so the UcetniRok option stays off for this query.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        /// <summary>
        /// DISTINCT is not requested, so rows that the joins repeat for one activity are not
        /// collapsed.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Created lazily, so callers can set members without a null check. The cast
                // assumes the stored object is a CYVETOWhereParamsDef, which the setter's type
                // guarantees when it is set through this property.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        /// <summary>
        /// Created lazily like CYVETOWhereParams. Reading this property turns a null field into an
        /// empty dictionary, and GetOrderByString then passes that empty map on instead of
        /// returning null.
        /// </summary>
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
        /// Turns the expression into WHERE text stored in whereFromExpression. Every parameter the
        /// visitor produced is copied into the additional parameters, so the load sends them along
        /// with the text. Reads sessionId, which must already be set.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cUserActivityErrorSQLTraceP2O, bool>> expression)
        {
            Dictionary<string, string> sqlColumnMapping = GetMDASQLSelectColumnMapping(typeof(cUserActivityErrorSQLTraceP2O));
            // Starts as null; GetSQLWhere may fill it through ref, and nothing is copied when it
            // stays null.
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null;
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref parameters, sqlColumnMapping);
            if (parameters != null)
                foreach (KeyValuePair<string, object> param in (Dictionary<string, object>)parameters)
                    SetAdditionalParam(param.Key, param.Value);
            return whereFromExpression;
        }

        /// <summary>
        /// Builds ORDER BY input from the field. Entries keyed None are dropped. Each remaining key
        /// becomes its enum member name, and each direction becomes "asc", "desc" or otherwise its
        /// own name. Example: {casOd: Descending, None: Ascending, id: Ascending} becomes {"casOd":
        /// "desc", "id": "asc"}. A null field returns null.
        /// </summary>
        protected override string GetOrderByString()
        {
            string orderBy = null;
            if (cyvetoOrderByColumns != null)
                orderBy = getOrderByString(cyvetoOrderByColumns
                    .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                    .ToDictionary(k => k.Key.ToString()
                        , v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc"
                            : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc"
                            : v.Value.ToString()));
            return orderBy;
        }

        /// <summary>
        /// Column list for the SELECT. Activity columns keep their own names, while joined columns
        /// get an alias with an _ErrorLog or _SQLTrace suffix. This keeps same-named source
        /// columns, such as HL.callStack and ERRL.callStack, distinct in the result. Each
        /// ColumnName equals an SSWSQLSelectColumnNamesEnum member name, which GetOrderByString
        /// uses as an order-by key.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cUzivatel_id", ColumnExpression = "HL.[cUzivatel_id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "objekt", ColumnExpression = "HL.[objekt]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "akce", ColumnExpression = "HL.[akce]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "detail", ColumnExpression = "HL.[detail]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "casOd", ColumnExpression = "HL.[casOd]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "casDo", ColumnExpression = "HL.[casDo]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "idSession", ColumnExpression = "HL.[idSession]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "nazevSluzby", ColumnExpression = "HL.[nazevSluzby]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "userPC", ColumnExpression = "HL.[userPC]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "rozsahDat", ColumnExpression = "HL.[rozsahDat]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "typAkce", ColumnExpression = "HL.[typAkce]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "error", ColumnExpression = "HL.[error]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "callStack", ColumnExpression = "HL.[callStack]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cas", ColumnExpression = "HL.[cas]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "login", ColumnExpression = "UZ.login" },
                new SSWSQLSelectColumnDetails() { ColumnName = "errorDateTime_ErrorLog", ColumnAlias = "errorDateTime_ErrorLog", ColumnExpression = "ERRL.errorDateTime" },
                new SSWSQLSelectColumnDetails() { ColumnName = "pcName_ErrorLog", ColumnAlias = "pcName_ErrorLog", ColumnExpression = "ERRL.pcName" },
                new SSWSQLSelectColumnDetails() { ColumnName = "port_ErrorLog", ColumnAlias = "port_ErrorLog", ColumnExpression = "ERRL.port" },
                new SSWSQLSelectColumnDetails() { ColumnName = "userName_ErrorLog", ColumnAlias = "userName_ErrorLog", ColumnExpression = "ERRL.userName" },
                new SSWSQLSelectColumnDetails() { ColumnName = "agenda_ErrorLog", ColumnAlias = "agenda_ErrorLog", ColumnExpression = "ERRL.agenda" },
                new SSWSQLSelectColumnDetails() { ColumnName = "className_ErrorLog", ColumnAlias = "className_ErrorLog", ColumnExpression = "ERRL.className" },
                new SSWSQLSelectColumnDetails() { ColumnName = "procName_ErrorLog", ColumnAlias = "procName_ErrorLog", ColumnExpression = "ERRL.procName" },
                new SSWSQLSelectColumnDetails() { ColumnName = "line_ErrorLog", ColumnAlias = "line_ErrorLog", ColumnExpression = "ERRL.line" },
                new SSWSQLSelectColumnDetails() { ColumnName = "errorType_ErrorLog", ColumnAlias = "errorType_ErrorLog", ColumnExpression = "ERRL.errorType" },
                new SSWSQLSelectColumnDetails() { ColumnName = "errorMessage_ErrorLog", ColumnAlias = "errorMessage_ErrorLog", ColumnExpression = "ERRL.errorMessage" },
                new SSWSQLSelectColumnDetails() { ColumnName = "callStack_ErrorLog", ColumnAlias = "callStack_ErrorLog", ColumnExpression = "ERRL.callStack" },
                new SSWSQLSelectColumnDetails() { ColumnName = "sqlMessageNumber_ErrorLog", ColumnAlias = "sqlMessageNumber_ErrorLog", ColumnExpression = "ERRL.sqlMessageNumber" },
                new SSWSQLSelectColumnDetails() { ColumnName = "sqlLineNumber_ErrorLog", ColumnAlias = "sqlLineNumber_ErrorLog", ColumnExpression = "ERRL.sqlLineNumber" },
                new SSWSQLSelectColumnDetails() { ColumnName = "sqlServer_ErrorLog", ColumnAlias = "sqlServer_ErrorLog", ColumnExpression = "ERRL.sqlServer" },
                new SSWSQLSelectColumnDetails() { ColumnName = "sqlProcName_ErrorLog", ColumnAlias = "sqlProcName_ErrorLog", ColumnExpression = "ERRL.sqlProcName" },
                new SSWSQLSelectColumnDetails() { ColumnName = "session_id_ErrorLog", ColumnAlias = "session_id_ErrorLog", ColumnExpression = "ERRL.session_id" },
                new SSWSQLSelectColumnDetails() { ColumnName = "spid_ErrorLog", ColumnAlias = "spid_ErrorLog", ColumnExpression = "ERRL.spid" },
                new SSWSQLSelectColumnDetails() { ColumnName = "sqlCommand_ErrorLog", ColumnAlias = "sqlCommand_ErrorLog", ColumnExpression = "ERRL.sqlCommand" },
                new SSWSQLSelectColumnDetails() { ColumnName = "osVersion_ErrorLog", ColumnAlias = "osVersion_ErrorLog", ColumnExpression = "ERRL.osVersion" },
                new SSWSQLSelectColumnDetails() { ColumnName = "hlUradovaHL_ErrorLog", ColumnAlias = "hlUradovaHL_ErrorLog", ColumnExpression = "ERRL.hlUradovaHL" },
                new SSWSQLSelectColumnDetails() { ColumnName = "eventClass_SQLTrace", ColumnAlias = "eventClass_SQLTrace", ColumnExpression = "SQLT.eventClass" },
                new SSWSQLSelectColumnDetails() { ColumnName = "textData_SQLTrace", ColumnAlias = "textData_SQLTrace", ColumnExpression = "SQLT.textData" },
                new SSWSQLSelectColumnDetails() { ColumnName = "duration_SQLTrace", ColumnAlias = "duration_SQLTrace", ColumnExpression = "SQLT.duration" },
                new SSWSQLSelectColumnDetails() { ColumnName = "startTime_SQLTrace", ColumnAlias = "startTime_SQLTrace", ColumnExpression = "SQLT.startTime" },
                new SSWSQLSelectColumnDetails() { ColumnName = "reads_SQLTrace", ColumnAlias = "reads_SQLTrace", ColumnExpression = "SQLT.reads" },
                new SSWSQLSelectColumnDetails() { ColumnName = "writes_SQLTrace", ColumnAlias = "writes_SQLTrace", ColumnExpression = "SQLT.writes" },
                new SSWSQLSelectColumnDetails() { ColumnName = "CPU_SQLTrace", ColumnAlias = "CPU_SQLTrace", ColumnExpression = "SQLT.CPU" },
                new SSWSQLSelectColumnDetails() { ColumnName = "readWrite_SQLTrace", ColumnAlias = "readWrite_SQLTrace", ColumnExpression = "SQLT.readWrite" },
                new SSWSQLSelectColumnDetails() { ColumnName = "procName_SQLTrace", ColumnAlias = "procName_SQLTrace", ColumnExpression = "SQLT.procName" },
                new SSWSQLSelectColumnDetails() { ColumnName = "session_id_SQLTrace", ColumnAlias = "session_id_SQLTrace", ColumnExpression = "SQLT.sessionId" }
            };
        }

        /// <summary>
        /// All three joins are left joins, so under SQL join rules every activity row is kept even
        /// without a user, error or trace match, and the joined columns are then NULL. Error-log
        /// and trace rows join only when their session equals HL.idSession and their timestamp lies
        /// inclusively between casOd and casDo. An activity with 2 matching error rows and 3
        /// matching trace rows comes back as 2 × 3 = 6 rows with the same HL.id.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "cUserActivity", Alias = "HL" },
                JoinsDetails =
                {
                    { "UZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cUzivatel", Alias = "UZ", Conditions = "HL.cUzivatel_id = UZ.id" } },
                    { "ERRL", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cErrorLog", Alias = "ERRL", Conditions = "HL.idSession  = ERRL.session_id and ERRL.errorDateTime  >= HL.casOd and ERRL.errorDateTime <= HL.casDo" } },
                    { "SQLT", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cSQLTrace", Alias = "SQLT", Conditions = "SQLT.sessionId = HL.idSession and SQLT.startTime >= HL.casOd and SQLT.startTime <= HL.casDo" } }
                }
            };
        }

        /// <summary>
        /// Null adds no fixed filter of its own, so restrictions come from the caller's WHERE text,
        /// expression or CYVETOWhereParams.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        /// <summary>
        /// The attribute names the source column for this property; GetMDASQLSelectColumnMapping
        /// reads these mappings for the expression overloads, so a lambda on Id filters HL.id.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return _lastVersion; }
            set { _lastVersion = value; }
        }

        [MDASQLSelectColumnMapping("HL.cUzivatel_id")]
        public DBGuid CUzivatel_id
        {
            get { return _cUzivatel_id; }
            set { _cUzivatel_id = value; }
        }

        [MDASQLSelectColumnMapping("HL.objekt")]
        public DBString Objekt
        {
            get { return _objekt; }
            set { _objekt = value; }
        }

        [MDASQLSelectColumnMapping("HL.akce")]
        public DBString Akce
        {
            get { return _akce; }
            set { _akce = value; }
        }

        [MDASQLSelectColumnMapping("HL.detail")]
        public DBString Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// CasOd and CasDo bound the inclusive time window in which ERRL and SQLT rows are joined
        /// to this activity.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.casOd")]
        public DBDateTime CasOd
        {
            get { return _casOd; }
            set { _casOd = value; }
        }

        [MDASQLSelectColumnMapping("HL.casDo")]
        public DBDateTime CasDo
        {
            get { return _casDo; }
            set { _casDo = value; }
        }

        /// <summary>
        /// The activity's session key, which the joins compare with ERRL.session_id and
        /// SQLT.sessionId.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.idSession")]
        public DBGuid IdSession
        {
            get { return _idSession; }
            set { _idSession = value; }
        }

        [MDASQLSelectColumnMapping("HL.nazevSluzby")]
        public DBString NazevSluzby
        {
            get { return _nazevSluzby; }
            set { _nazevSluzby = value; }
        }

        [MDASQLSelectColumnMapping("HL.userPC")]
        public DBString UserPC
        {
            get { return _userPC; }
            set { _userPC = value; }
        }

        [MDASQLSelectColumnMapping("HL.rozsahDat")]
        public DBString RozsahDat
        {
            get { return _rozsahDat; }
            set { _rozsahDat = value; }
        }

        [MDASQLSelectColumnMapping("HL.typAkce")]
        public DBString TypAkce
        {
            get { return _typAkce; }
            set { _typAkce = value; }
        }

        [MDASQLSelectColumnMapping("HL.error")]
        public DBString Error
        {
            get { return _error; }
            set { _error = value; }
        }

        [MDASQLSelectColumnMapping("HL.callStack")]
        public DBString CallStack
        {
            get { return _callStack; }
            set { _callStack = value; }
        }

        [MDASQLSelectColumnMapping("HL.cas")]
        public DBInt Cas
        {
            get { return _cas; }
            set { _cas = value; }
        }

        /// <summary>
        /// Mapped to the left-joined UZ table rather than HL, so filtering on Login filters on the
        /// joined user's login.
        /// </summary>
        [MDASQLSelectColumnMapping("UZ.login")]
        public DBString Login
        {
            get { return _login; }
            set { _login = value; }
        }

        /// <summary>
        /// This and the following ERRL properties have no value for activities with no error row in
        /// their time window.
        /// </summary>
        [MDASQLSelectColumnMapping("ERRL.errorDateTime")]
        public DBDateTime ErrorDateTime_ErrorLog
        {
            get { return _errorDateTime_ErrorLog; }
            set { _errorDateTime_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.pcName")]
        public DBString PcName_ErrorLog
        {
            get { return _pcName_ErrorLog; }
            set { _pcName_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.port")]
        public DBString Port_ErrorLog
        {
            get { return _port_ErrorLog; }
            set { _port_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.userName")]
        public DBString UserName_ErrorLog
        {
            get { return _userName_ErrorLog; }
            set { _userName_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.agenda")]
        public DBString Agenda_ErrorLog
        {
            get { return _agenda_ErrorLog; }
            set { _agenda_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.className")]
        public DBString ClassName_ErrorLog
        {
            get { return _className_ErrorLog; }
            set { _className_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.procName")]
        public DBString ProcName_ErrorLog
        {
            get { return _procName_ErrorLog; }
            set { _procName_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.line")]
        public DBInt Line_ErrorLog
        {
            get { return _line_ErrorLog; }
            set { _line_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.errorType")]
        public DBString ErrorType_ErrorLog
        {
            get { return _errorType_ErrorLog; }
            set { _errorType_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.errorMessage")]
        public DBString ErrorMessage_ErrorLog
        {
            get { return _errorMessage_ErrorLog; }
            set { _errorMessage_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.callStack")]
        public DBString CallStack_ErrorLog
        {
            get { return _callStack_ErrorLog; }
            set { _callStack_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.sqlMessageNumber")]
        public DBInt SqlMessageNumber_ErrorLog
        {
            get { return _sqlMessageNumber_ErrorLog; }
            set { _sqlMessageNumber_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.sqlLineNumber")]
        public DBInt SqlLineNumber_ErrorLog
        {
            get { return _sqlLineNumber_ErrorLog; }
            set { _sqlLineNumber_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.sqlServer")]
        public DBString SqlServer_ErrorLog
        {
            get { return _sqlServer_ErrorLog; }
            set { _sqlServer_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.sqlProcName")]
        public DBString SqlProcName_ErrorLog
        {
            get { return _sqlProcName_ErrorLog; }
            set { _sqlProcName_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.session_id")]
        public DBGuid Session_id_ErrorLog
        {
            get { return _session_id_ErrorLog; }
            set { _session_id_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.spid")]
        public DBInt Spid_ErrorLog
        {
            get { return _spid_ErrorLog; }
            set { _spid_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.sqlCommand")]
        public DBString SqlCommand_ErrorLog
        {
            get { return _sqlCommand_ErrorLog; }
            set { _sqlCommand_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.osVersion")]
        public DBString OsVersion_ErrorLog
        {
            get { return _osVersion_ErrorLog; }
            set { _osVersion_ErrorLog = value; }
        }

        [MDASQLSelectColumnMapping("ERRL.hlUradovaHL")]
        public DBString HlUradovaHL_ErrorLog
        {
            get { return _hlUradovaHL_ErrorLog; }
            set { _hlUradovaHL_ErrorLog = value; }
        }

        /// <summary>
        /// This and the following SQLT properties have no value for activities with no trace row in
        /// their time window.
        /// </summary>
        [MDASQLSelectColumnMapping("SQLT.eventClass")]
        public DBInt EventClass_SQLTrace
        {
            get { return _eventClass_SQLTrace; }
            set { _eventClass_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.textData")]
        public DBString TextData_SQLTrace
        {
            get { return _textData_SQLTrace; }
            set { _textData_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.duration")]
        public DBString Duration_SQLTrace
        {
            get { return _duration_SQLTrace; }
            set { _duration_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.startTime")]
        public DBDateTime StartTime_SQLTrace
        {
            get { return _startTime_SQLTrace; }
            set { _startTime_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.reads")]
        public DBString Reads_SQLTrace
        {
            get { return _reads_SQLTrace; }
            set { _reads_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.writes")]
        public DBString Writes_SQLTrace
        {
            get { return _writes_SQLTrace; }
            set { _writes_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.CPU")]
        public DBInt CPU_SQLTrace
        {
            get { return _cPU_SQLTrace; }
            set { _cPU_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.readWrite")]
        public DBString ReadWrite_SQLTrace
        {
            get { return _readWrite_SQLTrace; }
            set { _readWrite_SQLTrace = value; }
        }

        [MDASQLSelectColumnMapping("SQLT.procName")]
        public DBString ProcName_SQLTrace
        {
            get { return _procName_SQLTrace; }
            set { _procName_SQLTrace = value; }
        }

        /// <summary>
        /// Maps SQLT.sessionId, the trace column that the SQLT join compares with HL.idSession.
        /// </summary>
        [MDASQLSelectColumnMapping("SQLT.sessionId")]
        public DBString Session_id_SQLTrace
        {
            get { return _session_id_SQLTrace; }
            set { _session_id_SQLTrace = value; }
        }

        /// <summary>
        /// Backs CYVETOOrderByColumns; GetOrderByString reads this field directly, so null here
        /// means no ordering.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Parameterless constructor that the static list loaders use to get a fresh instance to
        /// configure.
        /// </summary>
        public cUserActivityErrorSQLTraceP2O()
        {
        }

        /// <summary>
        /// Id filter carried by CYVETOWhereParams; GetComposedWhere turns a set Id into a condition
        /// on HL.[id].
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
            }

            private string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }

            public override string GetComposedWhere()
            {
                string where = null;
                if (!Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                return where;
            }
        }

        /// <summary>
        /// Keys for additional parameters. Every shown use converts them with ToString, so member
        /// names, not numeric values, reach the data layer.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None = 0,
            orderby = 1,
            join = 2,
            id = 3,
        }

        /// <summary>
        /// Order-by keys. GetOrderByString sends member names as column names, so each name must
        /// match a ColumnName in GetSSWSQLSelectColumns; None is always skipped.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None = 0,
            id = 1,
            lastVersion = 2,
            cUzivatel_id = 3,
            objekt = 4,
            akce = 5,
            detail = 6,
            casOd = 7,
            casDo = 8,
            idSession = 9,
            nazevSluzby = 10,
            userPC = 11,
            rozsahDat = 12,
            typAkce = 13,
            error = 14,
            callStack = 15,
            cas = 16,
            login = 17,
            errorDateTime_ErrorLog = 18,
            pcName_ErrorLog = 19,
            port_ErrorLog = 20,
            userName_ErrorLog = 21,
            agenda_ErrorLog = 22,
            className_ErrorLog = 23,
            procName_ErrorLog = 24,
            line_ErrorLog = 25,
            errorType_ErrorLog = 26,
            errorMessage_ErrorLog = 27,
            callStack_ErrorLog = 28,
            sqlMessageNumber_ErrorLog = 29,
            sqlLineNumber_ErrorLog = 30,
            sqlServer_ErrorLog = 31,
            sqlProcName_ErrorLog = 32,
            session_id_ErrorLog = 33,
            spid_ErrorLog = 34,
            sqlCommand_ErrorLog = 35,
            osVersion_ErrorLog = 36,
            hlUradovaHL_ErrorLog = 37,
            eventClass_SQLTrace = 38,
            textData_SQLTrace = 39,
            duration_SQLTrace = 40,
            startTime_SQLTrace = 41,
            reads_SQLTrace = 42,
            writes_SQLTrace = 43,
            CPU_SQLTrace = 44,
            readWrite_SQLTrace = 45,
            procName_SQLTrace = 46,
            session_id_SQLTrace = 47,
        }
    }
}
