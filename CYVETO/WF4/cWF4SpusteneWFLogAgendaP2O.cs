/*
 * Reads the log rows of a running workflow from the cWF4SpusteneWFLog table into lists of this
 * class, with left joins through cWF4SpusteneWF to cWF4DefiniceWF that supply the definition name.
 * The static loaders create a fresh instance, give it a session id, a filter and optional
 * parameters, then call the inherited LoadDataFromDataStore and GetList. A filter may be raw SQL,
 * a CYVETOWhereParamsDef, or a lambda over the properties that
 * CYVETOExpressionVisitorForLoadToList turns into SQL through the column mapping attributes. The
 * instance overrides describe the query to the base class: selected columns, FROM and joins, ORDER
 * BY, and flags that here return false or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.WF4
{
    [Serializable()]
    public class cWF4SpusteneWFLogAgendaP2O : Base4P2O<cWF4SpusteneWFLogAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// The attribute values are the SQL expressions that GetMDASQLSelectColumnMapping collects
        /// for this type, so a lambda such as x =&gt; x.Popis == value is translated against
        /// HL.popis. HL is the log table alias set in GetSSWSQLFromAndJoins.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.cWF4SpusteneWF_id")]
        public DBGuid CWF4SpusteneWF_id { get; set; }

        [MDASQLSelectColumnMapping("HL.casZapisu")]
        public DBDateTime CasZapisu { get; set; }

        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get; set; }

        [MDASQLSelectColumnMapping("HL.typ")]
        public DBString Typ { get; set; }

        [MDASQLSelectColumnMapping("HL.aktivityID")]
        public DBString AktivityID { get; set; }

        /// <summary>
        /// Comes from the DEF left join, so it holds no value for a log row whose workflow or
        /// definition row is missing.
        /// </summary>
        [MDASQLSelectColumnMapping("DEF.nazev")]
        public DBString NazevDefinice { get; set; }

        protected override string ProcedureName
        {
            // The same text is passed as the data source to the row count in GetRecordsCount, so
            // the two must stay in step.
            get { return "cWF4SpusteneWFLogAgenda"; }
        }

        /// <summary>
        /// Members are used by name. SetAdditionalParam, GetAdditionalParam and GetRecordsCount all
        /// turn a member into its ToString text, so renaming a member changes the parameter name
        /// that is sent on.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,

            cWF4SpusteneWF_id
        }

        /// <summary>
        /// Raw SQL overload. _where is handed to the worker as-is and the load runs in
        /// LoadToListDefinitionEnum.All mode, so both single-row message texts stay null.
        /// </summary>
        public static List<cWF4SpusteneWFLogAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// Shared worker for the list and single-row loaders. Each call builds a new instance, so
        /// parameters, filter and results never carry over between calls. Only GetSingle and
        /// GetSingleOrNull pass message texts to LoadDataFromDataStore.
        /// </summary>
        private static List<cWF4SpusteneWFLogAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            var objLoad = new cWF4SpusteneWFLogAgendaP2O();
            // Copies each entry under its enum key. A null dictionary skips this step, while a
            // null value is passed on as given.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum key in _addParams.Keys)
                    objLoad.SetAdditionalParam(key, _addParams[key]);
            }

            objLoad.Where = _where;
            // Where and the additional parameters are set before this call so that the load sees
            // them; GetList afterwards returns the loaded rows.
            objLoad.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return objLoad.GetList();
        }

        public static List<cWF4SpusteneWFLogAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// Translates the lambda into SQL using the column map built from the
        /// MDASQLSelectColumnMapping attributes and the session. It then delegates to the raw SQL
        /// worker with the same mode and message texts.
        /// </summary>
        private static List<cWF4SpusteneWFLogAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> mdaColumnMapping = GetMDASQLSelectColumnMapping(typeof(cWF4SpusteneWFLogAgendaP2O));

            string strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaColumnMapping);
            return getListFromDBStore(sId, _addParams, strWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        /// <summary>
        /// Enum overload of the inherited string-keyed method. For example,
        /// AdditionalParamsEnum.cWF4SpusteneWF_id is stored as "cWF4SpusteneWF_id".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string name = _param.ToString();
            SetAdditionalParam(name, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string name = _param.ToString();
            return GetAdditionalParam(name);
        }

        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

        /// <summary>
        /// Typed filter that GetListFromDBStoreNew attaches through CYVETOWhereParams. Its
        /// GetComposedWhere builds the condition from whichever id is set.
        /// </summary>
        [Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                CWF4SpusteneWF_id = null;
            }

            private string cWF4SpusteneWF_id_expression
            {
                get { return "HL.[cWF4SpusteneWF_id]=@cWF4SpusteneWF_id"; }
            }

            [DefaultValue(null)]
            public DBGuid CWF4SpusteneWF_id { get; set; }

            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }

            public override string GetComposedWhere()
            {
                string whereCondition = null;
                if (!Id.IsNull)
                    whereCondition = addWhereParamToWhere(whereCondition, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    if (!CWF4SpusteneWF_id.IsNull)
                        whereCondition = addWhereParamToWhere(whereCondition, cWF4SpusteneWF_id_expression, "@cWF4SpusteneWF_id", "'" + CWF4SpusteneWF_id.ToString() + "'");
                }

                return whereCondition;
            }
        }

        /// <summary>
        /// Backing field that GetOrderByString reads directly; null here means that method returns
        /// no ORDER BY text.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Apart from None, member names match the ColumnName values in GetSSWSQLSelectColumns,
        /// because GetOrderByString sends a key's ToString text as the column to order by. None is
        /// dropped there.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            cWF4SpusteneWF_id,
            casZapisu,
            popis,
            typ,
            aktivityID,
            nazevDefinice,
        }
        /// <summary>
        /// Builds the query from typed parts. sessionId is assigned first because
        /// SetWhereStringFromExpressinTree reads it when translating the lambda; the order columns
        /// and where params are then attached before the load runs in All mode.
        /// </summary>
        private static List<cWF4SpusteneWFLogAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            var objLoad = new cWF4SpusteneWFLogAgendaP2O();

            objLoad.sessionId = sId;
            objLoad.cyvetoOrderByColumns = orderByColumns;
            objLoad.SetWhereStringFromExpressinTree(expression);
            objLoad.CYVETOWhereParams = whereParams;

            objLoad.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
            return objLoad.GetList();
        }

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// Counts rows without loading them. The lambda is translated as in the list loaders, and
        /// the count runs against the same source name as ProcedureName. Parameters are passed
        /// keyed by their enum names, or as null when none are given.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, Object> parameters = null)
        {

            Dictionary<string, string> mdaColumnMapping = GetMDASQLSelectColumnMapping(typeof(cWF4SpusteneWFLogAgendaP2O));
            string whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaColumnMapping);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                "cWF4SpusteneWFLogAgenda"
                , sId
                , whereFromExpression
                , CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True when the count for the filter is at least one.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads in SingleOrNull mode. SingleOrDefault then gives null when no row came back and
        /// throws InvalidOperationException if more than one did; only the many-rows message text
        /// is passed to the loader.
        /// </summary>
        public static cWF4SpusteneWFLogAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Works like GetSingleOrNull but in Single mode. Single throws InvalidOperationException
        /// both for no row and for more than one, and both message texts are passed to the loader.
        /// </summary>
        public static cWF4SpusteneWFLogAgendaP2O GetSingle(DBGuid sId, Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Created on first read, so callers can set its fields without a null check; assigning
        /// null resets it, and the next read creates an empty one. The cast expects the inherited
        /// field to hold a CYVETOWhereParamsDef and throws InvalidCastException otherwise.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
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
        /// Also created on first read. Since GetOrderByString reads the field, reading this
        /// property once turns null into an empty dictionary that is then passed on to
        /// getOrderByString.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum,CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        
        }

        protected string SetWhereStringFromExpressinTree(Expression<Func<cWF4SpusteneWFLogAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> mdaColumnMapping = GetMDASQLSelectColumnMapping(typeof(cWF4SpusteneWFLogAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaColumnMapping);

            return whereFromExpression;
        }

        /// <summary>
        /// Drops the None key, turns each remaining key into its column name, and turns each
        /// direction into "asc" or "desc", or the enum's own name for any other value. Example: {
        /// casZapisu: Descending, None: Ascending } becomes { "casZapisu": "desc" }.
        /// </summary>
        protected override string GetOrderByString()
        {
                        string orderBy = null;
            if (cyvetoOrderByColumns != null)
                orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));
            return orderBy;
        }

        /// <summary>
        /// Eight output columns, whose ColumnName values must keep matching
        /// SSWSQLSelectColumnNamesEnum for ordering to work. nazevDefinice is taken from the DEF
        /// join and carries an explicit alias.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return
                new List<SSWSQLSelectColumnDetails>
            {
                                            new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "cWF4SpusteneWF_id", ColumnExpression = "HL.[cWF4SpusteneWF_id]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "casZapisu", ColumnExpression = "HL.[casZapisu]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "popis", ColumnExpression = "HL.[popis]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "typ", ColumnExpression = "HL.[typ]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "aktivityID", ColumnExpression = "HL.[aktivityID]" },
                                            new SSWSQLSelectColumnDetails { ColumnName = "nazevDefinice", ColumnAlias= "nazevDefinice", ColumnExpression = "DEF.nazev" },
                                        };
        }

        /// <summary>
        /// Both joins are left joins, so a log row is kept even without a matching workflow or
        /// definition. The DEF condition refers to WF4SWF, so the definition is reached only
        /// through the workflow join.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
            {
                FromDetails = { TableName = "cWF4SpusteneWFLog", Alias = "HL" }
                ,
                JoinsDetails =
                {
                                            {"WF4SWF", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "cWF4SpusteneWF", Alias = "WF4SWF", Conditions = "HL.cWF4SpusteneWF_id = WF4SWF.id" }}
                                            ,
                                            {"DEF", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "cWF4DefiniceWF", Alias = "DEF", Conditions = "WF4SWF.cWF4DefiniceWF_id = DEF.id" }}
                                        }
            };
        }

        /// <summary>
        /// Null means this class supplies no fixed condition of its own.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
                        return null;
        }
    }
}
