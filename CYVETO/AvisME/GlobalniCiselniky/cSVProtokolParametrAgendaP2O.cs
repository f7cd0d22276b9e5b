/*
 * Loads rows of the cSVProtokolParametr table (aliased HL) into lists of typed objects through the
 * base P2O loading machinery. Each static list method builds a temporary instance, copies the
 * additional parameters and a where string onto it, calls LoadDataFromDataStore and returns
 * GetList. The where string is either raw SQL text or SQL translated from a LINQ expression using
 * this class's column mappings. GetRecordsCount and ExistsRecords skip the instance and send the
 * translated where straight to the data communication layer. Instance-level order-by columns and
 * the nested where-params definition add to the query when they are set before loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.AvisME.GlobalniCiselniky
{
	[Serializable]
	public class cSVProtokolParametrAgendaP2O : Base4P2O<cSVProtokolParametrAgendaP2O, SmallBaseObject>
	{
        #region Property P2O a MDA


        DBGuid id;
        /// <summary>
        /// HL is the alias that GetSSWSQLFromAndJoins gives to cSVProtokolParametr, so each of
        /// these mapping strings names a column of that table.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get { return id; } set { id = value; } }

        DBInt lastVersion;
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get { return lastVersion; } set { lastVersion = value; } }

        DBString nazev;
        [MDASQLSelectColumnMapping("HL.nazev")]
        public DBString Nazev { get { return nazev; } set { nazev = value; } }

        DBString popis;
        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get { return popis; } set { popis = value; } }

        DBString hodnotyParametry;
        [MDASQLSelectColumnMapping("HL.hodnotyParametry")]
        public DBString HodnotyParametry { get { return hodnotyParametry; } set { hodnotyParametry = value; } }

        DBGuid cSVTestProtokolDetail_id;
        [MDASQLSelectColumnMapping("HL.cSVTestProtokolDetail_id")]
        public DBGuid CSVTestProtokolDetail_id { get { return cSVTestProtokolDetail_id; } set { cSVTestProtokolDetail_id = value; } }

        #endregion

        #region Vlastni metody a property 
        /// <summary>
        /// While this stays null, GetOrderByString returns null and no ordering is added.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        #region Enumy

        /// <summary>
        /// Only the ToString name of each member is used, both by SetAdditionalParam and by
        /// GetRecordsCount, so renaming a member changes the parameter name that is sent.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            cSVTestProtokolDetail_id,
            orderby,
            join
		};

		#endregion

		/// <summary>
		/// GetRecordsCount repeats this name as a literal, so the two must be changed together.
		/// </summary>
		protected override string ProcedureName { get { return "cSVProtokolParametrAgenda"; } }

		public static List<cSVProtokolParametrAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
		}

        /// <summary>
        /// Parameters are copied onto the instance before Where is set and before the load, because
        /// LoadDataFromDataStore fills the instance that GetList then reads. The two message texts
        /// are only passed through to the loader for the Single and SingleOrNull modes.
        /// </summary>
        private static List<cSVProtokolParametrAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			cSVProtokolParametrAgendaP2O ambiguous = new cSVProtokolParametrAgendaP2O();

			if (_addParams != null)
				foreach (AdditionalParamsEnum p in _addParams.Keys)
					ambiguous.SetAdditionalParam(p, _addParams[p]);

			ambiguous.Where = _where;
			ambiguous.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return ambiguous.GetList();
		}

		public static List<cSVProtokolParametrAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression = null)
		{
			// Passing an expression rather than a string makes this call resolve to the private
			// expression overload below, which converts it to a where string.
			return getListFromDBStore(sId, _addParams, expression);
		}

		private static List<cSVProtokolParametrAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
            string whereString = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, GetMDASQLSelectColumnMapping(typeof(cSVProtokolParametrAgendaP2O)));
			return getListFromDBStore(sId, _addParams, whereString, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			// For example, AdditionalParamsEnum.orderby becomes the key "orderby" in the base
			// string-keyed overload.
			string p = _param.ToString();
			this.SetAdditionalParam(p, _value);
		}

		public object GetAdditionalParam(cSVProtokolParametrAgendaP2O.AdditionalParamsEnum _param)
		{
			string p = _param.ToString();
			return this.GetAdditionalParam(p);
		}
        private static List<cSVProtokolParametrAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            cSVProtokolParametrAgendaP2O newObj = new cSVProtokolParametrAgendaP2O();
            // sessionId has to be set before SetWhereStringFromExpressinTree, because that method
            // reads sessionId when translating the expression. The result goes into
            // whereFromExpression instead of Where.
            newObj.sessionId = sId;
            newObj.cyvetoOrderByColumns = orderByColumns;
            newObj.SetWhereStringFromExpressinTree(expression);
            newObj.CYVETOWhereParams = whereParams;
            newObj.LoadDataFromDataStore(sId,SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
            return newObj.GetList();
        }

        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {          
            string whereString = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, GetMDASQLSelectColumnMapping(typeof(cSVProtokolParametrAgendaP2O)));
            // A null parameters dictionary stays null. Otherwise each enum key is turned into its
            // name. CYVETOWhereParams and any order-by columns play no part in this count.
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cSVProtokolParametrAgenda", sId, whereString, CYVETO.MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(),v =>v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            int a = GetRecordsCount(sId, expression, parameters);
            // True for any count of one or more.
            return a > 0;
        }

        public static cSVProtokolParametrAgendaP2O GetSingleOrNull(DBGuid sId,
            System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null
			)
        {

            // In SingleOrNull mode an empty result gives null from SingleOrDefault, which also
            // throws if more than one element comes back.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static cSVProtokolParametrAgendaP2O GetSingle(DBGuid sId,
            System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null
			)
        {

            // Single throws when the list is empty or holds more than one element, so this method
            // never returns null.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Fixed false answers to the base class for these three switches.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }
        public override bool GetCYVETOUseUcetniRok() { return false; }
        public override bool GetCYVETOUseSelectDistinct() { return false; }

        /// <summary>
        /// Reads and writes the base field cyvetoWhereParams. GetListFromDBStoreNew assigns it only
        /// after the expression where has been built.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Created lazily so callers can set filter fields without building the object
                // first. A value set from outside that is not a CYVETOWhereParamsDef makes the
                // cast throw.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value;}
        }
        #endregion
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Just reading this getter makes the field non-null, so GetOrderByString then
                // works from an empty dictionary instead of returning null straight away.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<cSVProtokolParametrAgendaP2O, bool>> expression)
        {
            // The result is both stored in whereFromExpression and returned, so callers can
            // inspect it.
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, GetMDASQLSelectColumnMapping(typeof(cSVProtokolParametrAgendaP2O)));
            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string orderBy = null;
            // Entries keyed None are dropped. Ascending maps to "asc", Descending to "desc", and
            // any other value to its enum name. For example, {nazev: Descending, None: Ascending}
            // becomes {"nazev": "desc"} before it reaches getOrderByString.
            if (cyvetoOrderByColumns != null)
                orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => ((v.Value == CYVETO.MileRio.Base4P2O<CYVETO.AvisME.GlobalniCiselniky.cSVProtokolParametrAgendaP2O, CYVETO.MileRio.SmallBaseObject>.CYVETOOrderByAscDescEnum.Ascending) ? "asc" : ((v.Value == CYVETO.MileRio.Base4P2O<CYVETO.AvisME.GlobalniCiselniky.cSVProtokolParametrAgendaP2O, CYVETO.MileRio.SmallBaseObject>.CYVETOOrderByAscDescEnum.Descending) ? "desc" : v.Value.ToString()))));
            return orderBy;
        }

        /// <summary>
        /// These names become column names through Key.ToString() in GetOrderByString, so they have
        /// to match the ColumnName values in GetSSWSQLSelectColumns.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            nazev,
            popis,
            hodnotyParametry,
            cSVTestProtokolDetail_id
        }

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "popis", ColumnExpression = "HL.[popis]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "hodnotyParametry", ColumnExpression = "HL.[hodnotyParametry]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "cSVTestProtokolDetail_id", ColumnExpression = "HL.[cSVTestProtokolDetail_id]" }
            };
        }
        /// <summary>
        /// Only the main table is used, with no joins, and the HL alias here is the one every
        /// column expression and where fragment refers to.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "cSVProtokolParametr", Alias = "HL" }
            };
        }
        /// <summary>
        /// No fixed condition is added, so only the expression, Where or CYVETOWhereParams restrict
        /// the rows.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition() { return null; }

        #region Where

        /// <summary>
        /// Holds the optional filter values that GetComposedWhere turns into a parameterised SQL
        /// fragment against HL.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                // The (string) cast makes the null go through DBGuid's conversion from string, so
                // the filter starts empty.
                this.CSVTestProtokolDetail_id = (string)null;
            }

            string cSVTestProtokolDetail_id_expression { get { return "HL.cSVTestProtokolDetail_id = @cSVTestProtokolDetail_id"; } }
            DBGuid cSVTestProtokolDetail_id;
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CSVTestProtokolDetail_id { get { return cSVTestProtokolDetail_id; } set { cSVTestProtokolDetail_id = value; } }

            /// <summary>
            /// Id is not declared in this class, so it comes from SSWSQLWhereParamsBase.
            /// </summary>
            string id_expression { get { return "HL.[id] = @id"; } }

            public override string GetComposedWhere()
            {
                string where = null;
                if (!Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + this.Id.ToString() + "'");
                else
                {
                    if (!CSVTestProtokolDetail_id.IsNull)
                        where = addWhereParamToWhere(where, cSVTestProtokolDetail_id_expression, "@cSVTestProtokolDetail_id", "'" + this.CSVTestProtokolDetail_id.ToString() + "'"); 
                }

                return where;
            }
        }

        #endregion

    }

}
