/*
 * Reads rows of a link table between bank codes and addresses, with address and state columns
 * joined in, and maps each row onto the typed properties of this class. The public static queries
 * take either a raw SQL where string or a lambda. A lambda is first turned into SQL by
 * CYVETOExpressionVisitorForLoadToList, using the column mapping read from this type's attributes.
 * Both forms then end in the private string-based getListFromDBStore, which builds a fresh
 * instance, copies in the additional parameters and the where text, loads, and returns GetList.
 * GetSSWSQLSelectColumns and GetSSWSQLFromAndJoins describe the SELECT list and FROM clause that
 * these loads run against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky {

	[Serializable]
    public class _eKodyBankyEAdresaAgendaP2O : Base4P2O<_eKodyBankyEAdresaAgendaP2O, SmallBaseObject> {
		/// <summary>
		/// The same literal is passed by hand to the row count in GetRecordsCount, so a rename has
		/// to change both places.
		/// </summary>
		protected override string ProcedureName { get { return "_eKodyBankyEAdresaAgenda"; } }
        public static List<_eKodyBankyEAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null) {
            return getListFromDBStore(sId, _addParams, _where);
        }
        /// <summary>
        /// Core loader behind every list and single-record query. Each call creates its own
        /// instance, so the where text and parameters of one call never carry into another. The
        /// default load definition throws on multiple records and returns on a null record.
        /// </summary>
        private static List<_eKodyBankyEAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.HandleMultipleRecordsThrowAndHandleNullRecordReturn, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            var objectForLoad = new _eKodyBankyEAdresaAgendaP2O(); ;
            // A null dictionary simply adds no parameters. Each key goes through the enum overload
            // of SetAdditionalParam, which turns it into its name.
            if (_addParams != null) {
                foreach (var _param in _addParams.Keys) {
                    objectForLoad.SetAdditionalParam(_param, _addParams[_param]);
                }
            }
            // A null _where is assigned as is.
            objectForLoad.Where = _where;
			// The data must be loaded before GetList is called, or the list would reflect nothing
			// from the store.
			objectForLoad.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return objectForLoad.GetList();
		}
        public static List<_eKodyBankyEAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null) {
            return getListFromDBStore(sId, _addParams, expression);
        }
        /// <summary>
        /// The expression is translated once to a where string, then handed to the string overload
        /// together with the caller's load definition and messages. The mapping pairs each property
        /// with its column expression through the MDASQLSelectColumnMapping attributes below, for
        /// example Psc with AD.psc.
        /// </summary>
        private static List<_eKodyBankyEAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.HandleMultipleRecordsThrowAndHandleNullRecordReturn, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankyEAdresaAgendaP2O));
            var whereString = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);
            return getListFromDBStore(sId,_addParams, whereString, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// The enum member's name becomes the parameter name, so AdditionalParamsEnum.eKodyBanky_id
        /// is stored under "eKodyBanky_id".
        /// </summary>
        public void SetAdditionalParam(_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum _param, object _value) {
            var paramName = _param.ToString();
            base.SetAdditionalParam(paramName, _value);
        }
        public object GetAdditionalParam(_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum _param) {
            var paramName = _param.ToString();
            return base.GetAdditionalParam(paramName);
        }
        /// <summary>
        /// Builds a query from where parameters, an expression and an ordering, instead of
        /// additional parameters. The fields are set before LoadDataFromDataStore so that the load
        /// can use them. The load definition is fixed, and no messages are passed.
        /// </summary>
        private static List<_eKodyBankyEAdresaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, _eKodyBankyEAdresaAgendaP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null, Dictionary<_eKodyBankyEAdresaAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null) {
            var loadToList = new _eKodyBankyEAdresaAgendaP2O();
            loadToList.sessionId = sId;
            loadToList.cyvetoOrderByColumns = orderByColumns;

            // This call reads sessionId, so sessionId has to be assigned on the line above first.
            loadToList.SetWhereStringFromExpressinTree(expression);
            loadToList.CYVETOWhereParams = whereParams;
            loadToList.LoadDataFromDataStore(sId,  SmallBaseObjectUtils.LoadToListDefinitionEnum.HandleMultipleRecordsThrowAndHandleNullRecordReturn, null, null);
            return loadToList.GetList();
        }
        /// <summary>
        /// Counts matching rows without loading them. The expression is translated the same way as
        /// for a list. The parameter keys become their enum names, and a null dictionary is passed
        /// on as null.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> parameters = null) {
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankyEAdresaAgendaP2O));
            var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankyEAdresaAgenda", sId, sqlWhere, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> parameters = null) {
            // For example, a count of 3 gives true and a count of 0 gives false.
            return GetRecordsCount(sId, expression,parameters) > 0;
        }

        public static _eKodyBankyEAdresaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
            // The load definition handles multiple records and returns null. SingleOrDefault then
            // gives null for an empty list instead of throwing.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.HandleMultipleRecordsThrowAndReturnNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }
        public static _eKodyBankyEAdresaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            // The load definition throws on both multiple and missing records. Single would also
            // throw if the list came back empty.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.HandleMultipleRecordsThrowAndHandleNullRecordThrow, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        public override bool UkladatPrimoPresSQL { get { return false; } }
        public override bool GetCYVETOUseUcetniRok() {
            return false;
        }
        public override bool GetCYVETOUseSelectDistinct() {
            return false;
        }

        public _eKodyBankyEAdresaAgendaP2O.CYVETOWhereParamsDef CYVETOWhereParams {
            get {
                // Created lazily, so the getter never returns null. The shared cyvetoWhereParams
                // field is cast to this class's own parameter type.
                if (cyvetoWhereParams == null) cyvetoWhereParams = new _eKodyBankyEAdresaAgendaP2O.CYVETOWhereParamsDef();
                return (_eKodyBankyEAdresaAgendaP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        public Dictionary<_eKodyBankyEAdresaAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns {
            get {
                // Created lazily as an empty dictionary. GetOrderByString reads the backing field
                // directly, so reading this property alone turns a null ordering into an empty
                // one.
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<_eKodyBankyEAdresaAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// GetOrderByString passes these member names on as text. They match the ColumnName values
        /// in GetSSWSQLSelectColumns, and None is never sent.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum  {
            None,
            id,
            lastVersion,
            eKodyBanky_id,
            eAdresa_id,
            ulice,
            cisloPopisne,
            cisloOrientacni,
            cisloEvidencni,
            psc,
            obec,
            postaDorucovaci,
            kodStatuZkraceny,
        }

        /// <summary>
        /// The member names are used as parameter names through SetAdditionalParam and
        /// GetRecordsCount.
        /// </summary>
        public enum AdditionalParamsEnum {
    None,
            eKodyBanky_id,
            orderby,
            join,
        }

        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase {
            /// <summary>
            /// Starts with a null DBGuid, so IsNull is true and GetComposedWhere skips this filter
            /// until a value is assigned.
            /// </summary>
            public CYVETOWhereParamsDef() {
                 EKodyBanky_id = (DBGuid)null;
            }
            [DefaultValue(null)]
            public DBGuid EKodyBanky_id {get; set; }
            private string eKodyBanky_id_expression { get { return @"HL.eKodyBanky_id=@eKodyBanky_id";} }
            private string id_expression { get { return "HL.[id] = @id"; } }

            /// <summary>
            /// Only one filter is ever used. If Id is set, it wins and EKodyBanky_id is ignored
            /// even when set. If neither is set, the result stays null. The value is wrapped in
            /// single quotes and passed with its placeholder name.
            /// </summary>
            public override string GetComposedWhere() {
                string result = null;
                if (!Id.IsNull) {
                    result = addWhereParamToWhere(result, id_expression, "@id", "'" + Id.ToString() + "'");
                }else  
                if (!EKodyBanky_id.IsNull) {
                    result = addWhereParamToWhere(result, eKodyBanky_id_expression, "@eKodyBanky_id", "'" + EKodyBanky_id.ToString() + "'");
                }

                return result; ;
            }
        }

        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }
        [MDASQLSelectColumnMapping("HL.eKodyBanky_id")]
        public DBGuid EKodyBanky_id { get; set; }
        [MDASQLSelectColumnMapping("HL.eAdresa_id")]
        public DBGuid EAdresa_id { get; set; }
        [MDASQLSelectColumnMapping("AD.ulice")]
        public DBString Ulice { get; set; }
        [MDASQLSelectColumnMapping("AD.cisloPopisne")]
        public DBString CisloPopisne { get; set; }
        [MDASQLSelectColumnMapping("AD.cisloOrientacni")]
        public DBString CisloOrientacni { get; set; }
        [MDASQLSelectColumnMapping("AD.cisloEvidencni")]
        public DBString CisloEvidencni { get; set; }
        [MDASQLSelectColumnMapping("AD.psc")]
        public DBString Psc { get; set; }
        [MDASQLSelectColumnMapping("AD.obec")]
        public DBString Obec { get; set; }
        [MDASQLSelectColumnMapping("AD.postaDorucovaci")]
        public DBString PostaDorucovaci { get; set; }
        [MDASQLSelectColumnMapping("ST.kodStatuZkraceny")]
        public DBString KodStatuZkraceny { get; set; }

        /// <summary>
        /// Backing field for CYVETOOrderByColumns. A null value means no ORDER BY is built.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// The translated text is stored in whereFromExpression as well as returned, and it depends
        /// on sessionId being set first.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression) {
			var mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankyEAdresaAgendaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
            
			return whereFromExpression;
		}

		protected override string GetOrderByString() {
			string orderBy = null;
			// With no ordering dictionary, the method returns null.
			if(cyvetoOrderByColumns != null) {
           		// Entries keyed None are dropped before their names are passed on. For example,
           		// {psc: asc, None: desc} sends only "psc".
           		orderBy = base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
			}
			return orderBy;
		}

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() {
            // The ColumnName values must match SSWSQLSelectColumnNamesEnum. The AD and ST prefixes
            // refer to aliases declared in GetSSWSQLFromAndJoins.
            var cyvetoSQLSelectColumnDetailsList = new List<SSWSQLSelectColumnDetails>{
            new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = @"HL.[id]" },
            new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = @"HL.[lastVersion]" },
            new SSWSQLSelectColumnDetails() { ColumnName = "eKodyBanky_id", ColumnExpression = @"HL.[eKodyBanky_id]" },
            new SSWSQLSelectColumnDetails() { ColumnName = "eAdresa_id", ColumnExpression = @"HL.[eAdresa_id]" },
            new SSWSQLSelectColumnDetails() { ColumnName = "ulice", ColumnExpression = @"AD.ulice" },
            new SSWSQLSelectColumnDetails() { ColumnName = "cisloPopisne", ColumnExpression = @"AD.cisloPopisne" },
            new SSWSQLSelectColumnDetails() { ColumnName = "cisloOrientacni", ColumnExpression = @"AD.cisloOrientacni" },
            new SSWSQLSelectColumnDetails() { ColumnName = "cisloEvidencni", ColumnExpression = @"AD.cisloEvidencni" },
            new SSWSQLSelectColumnDetails() { ColumnName = "psc", ColumnExpression = @"AD.psc" },
            new SSWSQLSelectColumnDetails() { ColumnName = "obec", ColumnExpression = @"AD.obec" },
            new SSWSQLSelectColumnDetails() { ColumnName = "postaDorucovaci", ColumnExpression = @"AD.postaDorucovaci" },
            new SSWSQLSelectColumnDetails() { ColumnName = "kodStatuZkraceny", ColumnExpression = @"ST.kodStatuZkraceny" }};
            return cyvetoSQLSelectColumnDetailsList;
        }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() {
            // Both joins are left joins, so a link row without a matching address still comes
            // back, with its AD and ST columns empty. ST is joined through AD.cStat_id, which
            // makes the state lookup depend on the address join.
            var cyvetoSQLFromAndJoins = new SSWSQLFromAndJoinsDetails {
                FromDetails = { TableName = @"isp_eKodyBankyEAdresa", Alias = @"HL" },
                JoinsDetails = {
                    { "AD", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails {IsLeftJoin = true, TableName = @"isp_eAdresa", Alias = @"AD", Conditions = "HL.eAdresa_id = AD.id" }},
                    { "ST", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails {IsLeftJoin = true, TableName = @"cStat", Alias = @"ST", Conditions = "AD.cStat_id = ST.id" }}
                }};
            return cyvetoSQLFromAndJoins;
        }

        public override string GetCYVETOFixedWhereCondition() {
            // Null here means no fixed condition is added to the query.
            string cyvetoFixedWhereConditionString = null;
            return cyvetoFixedWhereConditionString;
        }
    }
}
