#pragma warning disable 1591

namespace CYVETO.WF4 {
    #region using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
	using System.Linq.Expressions;


	using CYVETO.MileRio;
	using CYVETO.WF4;
	using CYVETO.Sys.SQLUtils;

    #endregion

    /// <summary>
    /// Represent class for P2O of the table cWF4SpusteneWF
    /// </summary>
	[Serializable]
    public class cWF4SpusteneWFAgendaP2O : Base4P2O<cWF4SpusteneWFAgendaP2O,SmallBaseObject> {
        #region Declaration

        /// <summary>
        /// Specifies additional params from client. Value is used in WHERE or JOIN statement
        /// </summary>
        public enum AdditionalParamsEnum {
            None,
            /// <summary>
            /// for OREDER BY statement
            /// </summary>
            orderby,
            /// <summary>
            /// for JOIN statement
            /// </summary>
            join,
            hlavniObjektID,

            id,

        }
		#region Enumm SSWSQLSelectColumnNamesEnum
		/// <summary>
		/// Contains entries that rupresent the column names of SQL table for oreder by columns given by client
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum {
			None,

			id,

			lastVersion,

			casSpusteni,

			workFlowInstanceId,

			cWF4DefiniceWF_id,

			hlavniObjektID,

			cAgenda_id,

			casUkonceni,

			info1,

			cUzivatel_id_spustil,

			nazevDefinice,

			nazevAgenda,

			login,

		}
		#endregion

		private DBGuid id;
		private DBInt lastVersion;
		private DBDateTime casSpusteni;
		private DBGuid workFlowInstanceId;
		private DBGuid cWF4DefiniceWF_id;
		private DBString hlavniObjektID;
		private DBGuid cAgenda_id;
		private DBDateTime casUkonceni;
		private DBString info1;
		private DBGuid cUzivatel_id_spustil;
		private DBString nazevDefinice;
		private DBString nazevAgenda;
		private DBString login;

        #endregion //Declaration

        #region Implementation of renew abstract class members

        /// <summary>
        /// Gets name of procedure to run at calling server for get the records from data storage
        /// </summary>
        protected override string ProcedureName {
            get { return "cWF4SpusteneWFAgenda"; }
        }

        /// <summary>
        /// Calls the procedure mentionned in ProcedureName property for get the records from data storage for executing client and converts result to List of P2O
        /// </summary>
        /// <param name="sId">Session identifier</param>
        /// <param name="_addParams">For additional parameters</param>
        /// <param name="_where">For WHERE statement</param>
        /// <returns></returns>
        public static List<cWF4SpusteneWFAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, string _where = null) {
            return getListFromDBStore(sId, _addParams,_where);
	    }
        /// <summary>
        /// Calls the procedure mentionned in ProcedureName property for get the records from data storage for executing client and converts result to List of P2O
        /// </summary>
        /// <param name="sId">Session identifier</param>
        /// <param name="_addParams">For additional parameters</param>
        /// <param name="_where">For WHERE statement</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">empty or specific text which want to use in messagebox exception if num of records is not Single()=1</param>
        /// <param name="textProNullOnlyMessageBoxException">empty or specific text if result is null</param>
        /// <returns></returns>
		private static List<cWF4SpusteneWFAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			cWF4SpusteneWFAgendaP2O p2o = new cWF4SpusteneWFAgendaP2O();
            if (_addParams != null) {
			    // Each key is passed by its enum name, so the names of AdditionalParamsEnum
			    // members are the parameter names the procedure receives.
			    foreach (AdditionalParamsEnum param in _addParams.Keys) {
					p2o.SetAdditionalParam(param,_addParams[param]);
                }
            }    
			// A null WHERE is assigned as well, replacing any earlier value on the new instance.
			p2o.Where = _where;
			p2o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return p2o.GetList();
	    }
/// <summary>
        /// Calls the procedure mentionned in ProcedureName property for get the records from data storage for executing client and converts result to List of P2O
        /// </summary>
        /// <param name="sId">Session identifier</param>
        /// <param name="_addParams">For additional parameters</param>
        /// <param name="expression">LINQ expression tree for composing WHERE statement</param>
        /// <returns></returns>
		public static List<cWF4SpusteneWFAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, Expression<Func<cWF4SpusteneWFAgendaP2O,bool>> expression = null) {
             return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
	    }
/// <summary>
        /// Calls the procedure mentionned in ProcedureName property for get the records from data storage for executing client and converts result to List of P2O
        /// </summary>
        /// <param name="sId">Session identifier</param>
        /// <param name="_addParams">For additional parameters</param>
        /// <param name="expression">LINQ expression tree for composing WHERE string</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">empty or specific text which want to use in messagebox exception if num of records is not Single()=1</param>
        /// <param name="textProNullOnlyMessageBoxException">empty or specific text if result is null</param>
        /// <returns></returns>
		private static List<cWF4SpusteneWFAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, Expression<Func<cWF4SpusteneWFAgendaP2O,bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			// The column mapping comes from the MDASQLSelectColumnMapping attributes on the
			// properties, so a property used in the expression needs such an attribute to be
			// translated into SQL.
			Dictionary<string, string> columnMappings = GetMDASQLSelectColumnMapping(typeof(cWF4SpusteneWFAgendaP2O));
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMappings);
			return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
	    }


		/// <summary>
        /// Sets the additional parameter
        /// </summary>
        /// <param name="_param">parameter to set</param>
        /// <param name="_value">value to that parameter</param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value) {
			// The enum member name is the parameter key, so renaming a member changes the key sent
			// to the data store.
			string usePar = _param.ToString();
			SetAdditionalParam(usePar, _value);
        }

/// <summary>
        /// Gets the additional parameter to request
        /// </summary>
        /// <param name="_param">parameter to return with the value</param>
        /// <returns></returns>
        public object GetAdditionalParam(AdditionalParamsEnum _param) {
			// Reads by the enum member name, matching the key used by SetAdditionalParam.
			string usePar = _param.ToString();
		    return GetAdditionalParam(usePar);
        }
        #endregion //Implementation of renew abstract class members




        #region Methods for build LINQ Expressions based select

        
		/// <summary>
		/// Calls the procedure mentionned in ProcedureName property for get the records from data storage for executing client and converts result to List of P2O
		/// </summary>
		/// <param name="sId">Session identifier</param>
		/// <param name="whereParams">WHERE statement param</param>
		/// <param name="expression">LINQ expression tree for composing WHERE string</param>
		/// <param name="orderByColumns">column and adc/desc andmything else</param>
		/// <returns></returns>
		private static List<cWF4SpusteneWFAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cWF4SpusteneWFAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null) {
			cWF4SpusteneWFAgendaP2O p2o = new cWF4SpusteneWFAgendaP2O();

			// The session must be set before SetWhereStringFromExpressinTree, which reads
			// sessionId to translate the expression.
			p2o.sessionId = sId; //need to be set for possibility of reading the refered object
			p2o.cyvetoOrderByColumns = orderByColumns;

			// Must run before LoadDataFromDataStore, since it stores the translated WHERE in
			// whereFromExpression for the load to use.
			p2o.SetWhereStringFromExpressinTree(expression);

			p2o.CYVETOWhereParams = whereParams;
			p2o.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
			return p2o.GetList();
		}


		/// <summary>
		/// Returns the number of rows matching the expression and additional parameters without
		/// loading them. A null expression is handed to the visitor as is.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4SpusteneWFAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null) {
			Dictionary<string, string> columnMappings = GetMDASQLSelectColumnMapping(typeof (cWF4SpusteneWFAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMappings);

			// Counts via the same procedure name as ProcedureName; the two strings must stay equal
			// or count and list would query different sources.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cWF4SpusteneWFAgenda",
																							  sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));

		}

		/// <summary>
		/// Checks if table contains any records what meets given parameters
		/// </summary>
		/// <param name="sId">Session identifier</param>
		/// <param name="expression">LINQ expression tree for composing WHERE string</param>
		/// <param name="parameters">Additional parameters to the method that are not based on the Mapping</param>
		/// <returns>True is some records exists, otherwise false</returns>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4SpusteneWFAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null) {
			// Existence is derived from a full count, so its cost matches GetRecordsCount.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}




/// <summary>
        /// Sequza is able to take single record from database or null if not present. If there is more than one record - raised an exception
        /// </summary>
        /// <param name="sId">Session identifier</param>
        /// <param name="expression">LINQ expression tree for composing WHERE string</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
		public static cWF4SpusteneWFAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cWF4SpusteneWFAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			// SingleOrNull is passed to the loader as well as applied here, so the loader can
			// raise its own message when more than one row comes back; SingleOrDefault then gives
			// null for an empty list.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

/// <summary>
         /// Sequza is able to take single record from database. If there is no or more than one record - raised an exception
         /// </summary>
         /// <param name="sId">Session identifier</param>
         /// <param name="expression">LINQ expression tree for composing WHERE string</param>
         /// <param name="parameters"></param>
         /// <returns></returns>
        public static cWF4SpusteneWFAgendaP2O GetSingle(DBGuid sId, Expression<Func<cWF4SpusteneWFAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			// Single is passed to the loader, which may raise the supplied messages for zero or
			// several rows; the LINQ Single call throws as well if the list is not exactly one
			// record.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
		}

        #endregion Methods for build LINQ Expressions based select


		public override bool UkladatPrimoPresSQL {
            get {
                // Returning false keeps saving off the direct SQL path.
                return false;
            }
        }

        public override bool GetCYVETOUseUcetniRok() {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct() {
            return false;
        }

		#region NewWay P2O part

		#region WHERE paramester instantition
		public CYVETOWhereParamsDef CYVETOWhereParams {
            get {
				// Created lazily, so the getter never returns null, even after the setter was
				// given null.
				if (cyvetoWhereParams == null)
					cyvetoWhereParams = new CYVETOWhereParamsDef();
				// The cast assumes the base field only ever holds a CYVETOWhereParamsDef, which
				// the setter here ensures.
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			}
            set {
	            cyvetoWhereParams = value;
            }
        }
		#endregion


		#region SQL select and ORDER BY to expressions tree
		/// <summary>
		/// building Must clause from Expression tree
		/// </summary>
		/// <param name="expression">expression to convert to SQL syntax</param>
		/// <returns>converted SQL-syntax expression</returns>
		protected string SetWhereStringFromExpressinTree(Expression<Func<cWF4SpusteneWFAgendaP2O, bool>> expression) {
			Dictionary<string, string> columnMappings = GetMDASQLSelectColumnMapping(typeof(cWF4SpusteneWFAgendaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId,
																				columnMappings);
			return whereFromExpression;
		}

		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		/// <summary>
		/// List of columns which will be OrderBy-ed ["ColumnTable"]=asc/desc 
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns {
			get {
				// Reading the property creates an empty dictionary, so callers can add entries
				// without a null check.
				if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set {
				cyvetoOrderByColumns = value;
			}
		}

		/// <summary>
		/// Building ORDER BY clause over its own property
		/// </summary>
		/// <returns></returns>
		protected override string GetOrderByString() {
			string retVal = null;
			// When no ordering was ever assigned the result is null, leaving ORDER BY to the base
			// class; reading CYVETOOrderByColumns instead would create an empty dictionary.
			if (cyvetoOrderByColumns != null)
				retVal = (getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => (int) v.Value == 0 ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()))));
			return retVal;
		}

		#endregion


		#region setup, where, joins
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() {

			var select = new List<MileRio.SSWSQLSelectColumnDetails>();
			// ColumnName values must match the SSWSQLSelectColumnNamesEnum member names, since
			// ordering passes those names as column keys.
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "id",ColumnExpression = "HL.[id]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "lastVersion",ColumnExpression = "HL.[lastVersion]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "casSpusteni",ColumnExpression = "HL.[casSpusteni]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "workFlowInstanceId",ColumnExpression = "HL.[workFlowInstanceId]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "cWF4DefiniceWF_id",ColumnExpression = "HL.[cWF4DefiniceWF_id]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "hlavniObjektID",ColumnExpression = "HL.[hlavniObjektID]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "cAgenda_id",ColumnExpression = "HL.[cAgenda_id]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "casUkonceni",ColumnExpression = "HL.[casUkonceni]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "info1",ColumnExpression = "HL.[info1]"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "cUzivatel_id_spustil",ColumnExpression = "HL.[cUzivatel_id_spustil]"});
			// The left join to cWF4DefiniceWF keeps runs whose definition row is missing;
			// nazevDefinice is then NULL.
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "nazevDefinice",ColumnAlias = "nazevDefinice",ColumnExpression = "WF4DWF.nazev"});
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "nazevAgenda",ColumnAlias = "nazevAgenda",ColumnExpression = "AG.nazev"});
			// login comes from the left join on the user who started the run and is NULL when that
			// user row is missing.
			select.Add(new MileRio.SSWSQLSelectColumnDetails{ColumnName = "login",ColumnExpression = "UZ.login"});
			return select;
		}

		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() {
			var fromJoin = new MileRio.SSWSQLFromAndJoinsDetails();

			// HL is the base table alias; every HL.* expression in the select list and the
			// property mappings depends on it.
			fromJoin.FromDetails.TableName = "cWF4SpusteneWF";
			fromJoin.FromDetails.Alias = "HL";

			// All joins are left joins, so a run is never dropped for a missing definition, module
			// or user. The dictionary keys equal the aliases and must be unique, or Add throws.
			fromJoin.JoinsDetails.Add("WF4DWF",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true,TableName = "cWF4DefiniceWF",Alias = "WF4DWF",Conditions = "HL.cWF4DefiniceWF_id = WF4DWF.id"});
			fromJoin.JoinsDetails.Add("AG",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true,TableName = "cAgenda",Alias = "AG",Conditions = "HL.cAgenda_id = AG.id"});
			fromJoin.JoinsDetails.Add("UZ",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true,TableName = "cUzivatel",Alias = "UZ",Conditions = "HL.cUzivatel_id_spustil = UZ.id"});
			return fromJoin;
		}

		/// <summary>
		/// Its easysql specific. Its fixed where is to index table to allow sql server to use clustered index
		/// </summary>
		/// <returns></returns>
		public override string GetCYVETOFixedWhereCondition() {
			// No fixed WHERE condition is added to this select.
			return null;
		}


		#endregion


		#endregion NewWay P2O part


		#region Properties

		/// <summary>
		/// Each mapping must use the same alias and column as the select list so that expressions
		/// and selected columns agree.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id {
			get { return id; }
			set { id = value; }
		}

		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion {
			get { return lastVersion; }
			set { lastVersion = value; }
		}

		[MDASQLSelectColumnMapping("HL.casSpusteni")]
		public DBDateTime CasSpusteni {
			get { return casSpusteni; }
			set { casSpusteni = value; }
		}

		[MDASQLSelectColumnMapping("HL.workFlowInstanceId")]
		public DBGuid WorkFlowInstanceId {
			get { return workFlowInstanceId; }
			set { workFlowInstanceId = value; }
		}

		[MDASQLSelectColumnMapping("HL.cWF4DefiniceWF_id")]
		public DBGuid CWF4DefiniceWF_id {
			get { return cWF4DefiniceWF_id; }
			set { cWF4DefiniceWF_id = value; }
		}

		[MDASQLSelectColumnMapping("HL.hlavniObjektID")]
		public DBString HlavniObjektID {
			get { return hlavniObjektID; }
			set { hlavniObjektID = value; }
		}

		[MDASQLSelectColumnMapping("HL.cAgenda_id")]
		public DBGuid CAgenda_id {
			get { return cAgenda_id; }
			set { cAgenda_id = value; }
		}

		[MDASQLSelectColumnMapping("HL.casUkonceni")]
		public DBDateTime CasUkonceni {
			get { return casUkonceni; }
			set { casUkonceni = value; }
		}

		[MDASQLSelectColumnMapping("HL.info1")]
		public DBString Info1 {
			get { return info1; }
			set { info1 = value; }
		}

		[MDASQLSelectColumnMapping("HL.cUzivatel_id_spustil")]
		public DBGuid CUzivatel_id_spustil {
			get { return cUzivatel_id_spustil; }
			set { cUzivatel_id_spustil = value; }
		}

		/// <summary>
		/// Filters on this property compare against the joined definition name, which is NULL when
		/// no definition matched.
		/// </summary>
		[MDASQLSelectColumnMapping("WF4DWF.nazev")]
		public DBString NazevDefinice {
			get { return nazevDefinice; }
			set { nazevDefinice = value; }
		}

		[MDASQLSelectColumnMapping("AG.nazev")]
		public DBString NazevAgenda {
			get { return nazevAgenda; }
			set { nazevAgenda = value; }
		}

		[MDASQLSelectColumnMapping("UZ.login")]
		public DBString Login {
			get { return login; }
			set { login = value; }
		}

		#endregion


		#region WHERE parameters definition

		/// <summary>
		/// WHERE statement parameters of the select
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase {
			private DBString hlavniObjektID;

			public CYVETOWhereParamsDef() {
				// Starts as a null DBString, so GetComposedWhere skips this filter until a value
				// is set.
				HlavniObjektID = (DBString)(string)null;
			}

			private string hlavniObjektID_expression {
				get {
					// The @hlavniObjektID placeholder must match the name passed in
					// GetComposedWhere, where it is replaced by the quoted value.
					return "HL.[hlavniObjektID]=@hlavniObjektID";
				}
			}

			[System.ComponentModel.DefaultValue((string)null)]
			public DBString HlavniObjektID {
				get { return hlavniObjektID; }
				set { hlavniObjektID = value; }
			}

			private string id_expression {
				get {
					// The @id placeholder is replaced by the quoted Id text in GetComposedWhere.
					return "HL.[id] = @id";
				}
			}

			public override string GetComposedWhere() {
				string where = null;
				// Id takes precedence: when Id is set, HlavniObjektID is ignored, so the two never
				// combine into one WHERE. If both are null the method returns null and no WHERE
				// part is added.
				if (!Id.IsNull) {
					where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
				} else if (!HlavniObjektID.IsNull) {
					where = addWhereParamToWhere(where, hlavniObjektID_expression, "@hlavniObjektID", "'" + HlavniObjektID.ToString().Replace("'", "''") + "'");
				}
				return where;
			}
		}

		#endregion

    }
}
