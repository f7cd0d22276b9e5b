using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using System.Data;
using System.Data.Common;
using System.Transactions;

namespace CYVETO.MileRio.RD
{
	/// <summary>
	/// P2O objekt.
	/// Název view: [dbo].[vm_cRDDatovyZdrojAgenda]
	/// </summary>
	[Serializable]
	public class cRDDatovyZdrojAgendaP2O : Base4P2O<cRDDatovyZdrojAgendaP2O, SmallBaseObject>
	{
		/// <summary>
		/// Additional parameters:
		/// </summary>
		public enum AdditionalParamsEnum 
		{
			/// <summary>
			/// None
			/// </summary>
			None, 
			/// <summary>
			/// The enum names are used as parameter keys by their ToString form, so renaming a
			/// member changes the key sent to the data layer.
			/// </summary>
			orderby, 
			join, 
			id, 

		}

		/// <summary>
		/// SSWSQLSelectColumnNamesEnum
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			/// <summary>None</summary>
			None,
			/// <summary>id</summary>
			id,
			/// <summary>lastVersion</summary>
			lastVersion,
			/// <summary>nazev</summary>
			nazev,
			/// <summary>popis</summary>
			popis,
			/// <summary>interniNazev</summary>
			interniNazev,
			/// <summary>cProjekt_id</summary>
			cProjekt_id,
			/// <summary>cModul_id</summary>
			cModul_id,
			/// <summary>cAgenda_id</summary>
			cAgenda_id,
			/// <summary>filtrovaciVyraz</summary>
			filtrovaciVyraz,
			/// <summary>zakladni</summary>
			zakladni,
			/// <summary>dispoziceLong</summary>
			dispoziceLong,
			/// <summary>dispozice</summary>
			dispozice,
			/// <summary>cUzivatel_id</summary>
			cUzivatel_id,
			/// <summary>kodProjektu</summary>
			kodProjektu,
			/// <summary>kodModulu</summary>
			kodModulu,
			/// <summary>kodAgendy</summary>
			kodAgendy,
			/// <summary>login</summary>
			login,
		}

        /// <summary>
        /// Name of the database object the data layer reads from; GetRecordsCount repeats the same
        /// literal.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "cRDDatovyZdrojAgenda"; }
        }

        /// <summary>
        /// Historická verze plnění entity přímo pomocí SQL select příkazu, případně SP
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="_addParams">Přídavné parametry to the find</param>
        /// <param name="_where">SQL Where</param>
        /// <returns>List objektů cRDDatovyZdrojAgendaP2O</returns>
        public static List<cRDDatovyZdrojAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Public list loads always use All, so the row count is not restricted at this level.
            SmallBaseObjectUtils.LoadToListDefinitionEnum _loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All;
            return getListFromDBStore(sId, _addParams, _where, _loadToListDefinition);
        }

        private static List<cRDDatovyZdrojAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            cRDDatovyZdrojAgendaP2O retVal = new cRDDatovyZdrojAgendaP2O();
            // Each extra parameter is stored under the enum value's name, the same key that
            // GetAdditionalParam later reads back.
            if (_addParams != null) foreach (AdditionalParamsEnum key in _addParams.Keys) retVal.SetAdditionalParam(key, _addParams[key]);
            // A null where string is assigned as is; the base class decides what an unset
            // condition means.
            retVal.Where = _where;
            // The two message texts are only meaningful with the Single or SingleOrNull
            // definitions; with All they are passed along unused here.
            retVal.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return retVal.GetList();
        }

        /// <summary>
        /// Vrací List<cRDDatovyZdrojAgendaP2O> podle kriteria zadanych v expression
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="_addParams">Dodatecne parametry</param>
        /// <param name="expression">Expression</param>
        /// <returns>List<cRDDatovyZdrojAgendaP2O></returns>
        public static List<cRDDatovyZdrojAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<cRDDatovyZdrojAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The column mapping comes from the MDASQLSelectColumnMapping attributes on the
            // properties, so only attributed properties can be used in the expression;
            // DispoziceLong has no attribute and cannot be filtered on this way.
            Dictionary<string, string> mda = cRDDatovyZdrojAgendaP2O.GetMDASQLSelectColumnMapping(typeof(cRDDatovyZdrojAgendaP2O));
            // The expression is turned into SQL text first and then handed to the string-based
            // overload, so both public list paths end in the same load call.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mda);
            return getListFromDBStore(sId, _addParams, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

		//
		// Z nove P2O verze
		//

		/// <summary>
		/// Nastaví P2O param do interní vyjímky
		/// </summary>
		/// <param name="_param"></param>
		/// <param name="_value"></param>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			// Enum names are the storage keys, so the string and enum overloads share one set of
			// parameters.
			string paramKey = _param.ToString();
			this.SetAdditionalParam(paramKey, _value);
		}

		/// <summary>
		/// Vrací dodatecný P2O parametr z interní vyjímky na základě Enum hodnoty
		/// </summary>
		/// <param name="_param"></param>
		/// <returns>object</returns>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string paramKey = _param.ToString();
			return this.GetAdditionalParam(paramKey);
		}

		//
		// Třída pro definici CYVETO filtračních důležitých kritérií pro vlastní naplnění listu
		//

		/// <summary>
		/// Třída pro definici CYVETO filtračních důležitých kritérií pro vlastní naplnění listu
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			/// <summary>
			/// Empty ctr
			/// </summary>
			public CYVETOWhereParamsDef() : base() { }

			private string id_expression { get { return "HL.[id] = @id"; } }

			/// <summary>
			/// Vrací sestavený where podle zadaných vlastností
			/// </summary>
			/// <returns>string</returns>
			public override string GetComposedWhere()
			{
				string retVal = null;

				// The id value is wrapped in single quotes here, so the @id placeholder in the
				// expression receives a quoted literal rather than a typed parameter; when Id is
				// null no condition is added and the method returns null, meaning no id filter.
				if (!this.Id.IsNull) retVal = this.addWhereParamToWhere(retVal, this.id_expression, "@id", "'" + this.Id.ToString() + "'");

				return retVal;
			}

		}


		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;


		private static List<cRDDatovyZdrojAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			cRDDatovyZdrojAgendaP2O retVal = new cRDDatovyZdrojAgendaP2O();
			retVal.sessionId = sId;
			retVal.cyvetoOrderByColumns = orderByColumns;
			// The session id must be set before the expression is translated, because
			// SetWhereStringFromExpressinTree reads this.sessionId rather than taking sId as an
			// argument.
			retVal.SetWhereStringFromExpressinTree(expression);
			// Assigning null here does not leave the filter null: the CYVETOWhereParams getter
			// recreates an empty definition on next read.
			retVal.CYVETOWhereParams = whereParams;
			// Always loads with LoadToListDefinitionEnum.All and no message texts, so this path
			// never enforces a single-record rule.
			retVal.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
			return retVal.GetList();
		}

		/// <summary>
		/// Vrací počet proji na základě daného kritéria
		/// </summary>
		/// <param name="sId">sId</param>
		/// <param name="expression">Expression</param>
		/// <param name="parameters">Dodatecné parametry</param>
		/// <returns>int</returns>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> mda = cRDDatovyZdrojAgendaP2O.GetMDASQLSelectColumnMapping(typeof(cRDDatovyZdrojAgendaP2O));
			// A null expression is passed to the visitor as is, so counting without a filter
			// depends on how GetSQLWhere handles null.
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mda);
			// This literal duplicates ProcedureName; if the view or procedure name changes, both
			// places must change together.
			string procedureName = "cRDDatovyZdrojAgenda";
			// The enum keys are converted to their names, so the data provider sees e.g. "orderby"
			// or "id" as string keys; a null dictionary is passed on as null rather than as an
			// empty one.
			CYVETODataCommunication.CYVETODataProviderParameters sdp_params = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(procedureName, sId, sqlWhere, sdp_params);
		}

		/// <summary>
		/// Metoda vrací true pokud se záznamy v DataSource nacházejí dle zadané podmínky
		/// </summary>
		/// <param name="sId">sId</param>
		/// <param name="expression">Expression</param>
		/// <param name="parameters">Dodatecné parametry</param>
		/// <returns>bool</returns>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// Existence is derived from a full count, so a true result costs the same as
			// GetRecordsCount; a count of 0 gives false.
			return cRDDatovyZdrojAgendaP2O.GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Vrací 1 objekt cRDDatovyZdrojAgendaP2O. Když startovací kriteria zmeti 2 a více uz objektu -> chyba nebo 0 objektu -> vraci null
		/// </summary>
		/// <param name="sId">sId</param>
		/// <param name="expression">Expression</param>
		/// <param name="parameters">Dodatecné parametry</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Pro parametr</param>
		/// <returns>cRDDatovyZdrojAgendaP2O</returns>
		public static cRDDatovyZdrojAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// SingleOrNull lets an empty result come back as null through SingleOrDefault, while
			// two or more matches still fail, either in the load or in SingleOrDefault itself.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Vrací 1 objekt cRDDatovyZdrojAgendaP2O. Když startovací kriteria zmeti 2 a více uz objektu -> chyba nebo 0 objektu -> vyjimka
		/// </summary>
		/// <param name="sId">sId</param>
		/// <param name="expression">Expression</param>
		/// <param name="parameters">Dodatecné parametry</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Pro parametr</param>
		/// <param name="textProNullOnlyMessageBoxException">Pro parametr</param>
		/// <returns>cRDDatovyZdrojAgendaP2O</returns>
		public static cRDDatovyZdrojAgendaP2O GetSingle(DBGuid sId, Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// LoadToListDefinitionEnum.Single plus the final Single() means both zero and multiple
			// matches end in an error; the two message texts are handed down for those two cases.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}

		/// <summary>
		/// Ukládat přímo přes SQL
		/// </summary>
		public override bool UkladatPrimoPresSQL { get { return false; } }

		/// <summary>
		/// Framework využití interní Ucetni rok
		/// </summary>
		/// <returns>bool</returns>
		public override bool GetCYVETOUseUcetniRok()
		{
			return false;
		}

		/// <summary>
		/// Framework využití SELECT DISTINCT
		/// </summary>
		/// <returns>bool</returns>
		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}


		/// <summary>
		/// Property Filtrovací parametry pro vlastní SQL Select jako where o vlastnostech této třídy
		/// </summary>
		public cRDDatovyZdrojAgendaP2O.CYVETOWhereParamsDef CYVETOWhereParams
		{
			// Lazily creates an empty definition so callers can set Id without a null check; the
			// stored base field is cast back to this nested type, so a base-typed value of another
			// kind stored there would fail the cast.
			get { if (this.cyvetoWhereParams == null) this.cyvetoWhereParams = new cRDDatovyZdrojAgendaP2O.CYVETOWhereParamsDef(); return (cRDDatovyZdrojAgendaP2O.CYVETOWhereParamsDef)this.cyvetoWhereParams; }
			set { this.cyvetoWhereParams = value; }
		}

		/// <summary>
		/// Pomocný property a Where expression přes LoadToList
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			// Lazily creates an empty dictionary; reading this property therefore turns a null
			// field into an empty one, which GetOrderByString then treats as set.
			get { if (this.cyvetoOrderByColumns == null) this.cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return this.cyvetoOrderByColumns; }
			set { this.cyvetoOrderByColumns = value; }
		}

		/// <summary>
		/// Vrací string na základe daného Expression
		/// </summary>
		/// <param name="expression">Expression</param>
		/// <returns></returns>
		protected string SetWhereStringFromExpressinTree(Expression<Func<cRDDatovyZdrojAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> mda = cRDDatovyZdrojAgendaP2O.GetMDASQLSelectColumnMapping(typeof(cRDDatovyZdrojAgendaP2O));

			// The translated condition is kept on the instance as well as returned, so the later
			// load uses it.
			this.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, mda);

			return this.whereFromExpression;
		}


		/// <summary>
		/// Generuje sort pro VM
		/// </summary>
		/// <returns></returns>
		protected override string GetOrderByString()
		{
			// Stays null when no order columns were ever set, which leaves sorting to the base
			// class; an empty dictionary still goes through getOrderByString.
			string retVal = null;
			// Entries keyed None are dropped before the column names are built, so a None key
			// never reaches the ORDER BY text. Ascending becomes "asc" and Descending becomes
			// "desc"; any other enum value is passed through by its name. Key order follows the
			// dictionary's enumeration order.
			if (this.cyvetoOrderByColumns != null) retVal = this.getOrderByString(this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary<KeyValuePair<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>, string, string>(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));
			return retVal;
		}

		/// <summary>
		/// Vrací pole SQLSelect Columns kvůli správné funkčnosti.
		/// </summary>
		/// <returns></returns>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// ColumnName values must match the SSWSQLSelectColumnNamesEnum names, because ORDER BY
			// keys are produced from those enum names. dispoziceLong is set as a ColumnAlias over
			// a function call, and its doubled quotes suggest the text is embedded inside another
			// SQL string literal.
			return new List<SSWSQLSelectColumnDetails>()
			{
				new SSWSQLSelectColumnDetails()	{ ColumnName = "id", ColumnExpression = "HL.[id]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "nazev", ColumnExpression = "HL.[nazev]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "popis", ColumnExpression = "HL.[popis]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "interniNazev", ColumnExpression = "HL.[interniNazev]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "cProjekt_id", ColumnExpression = "HL.[cProjekt_id]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "cModul_id", ColumnExpression = "HL.[cModul_id]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "cAgenda_id", ColumnExpression = "HL.[cAgenda_id]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "filtrovaciVyraz", ColumnExpression = "HL.[filtrovaciVyraz]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "zakladni", ColumnExpression = "HL.[zakladni]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnAlias = "dispoziceLong", ColumnExpression = "dbo.fnc_nazevZkratky(''cRDDatovyZdroj'',''dispozice'', HL.[dispozice])" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "dispozice", ColumnExpression = "HL.[dispozice]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "cUzivatel_id", ColumnExpression = "HL.[cUzivatel_id]" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "kodProjektu", ColumnExpression = "PR.kodProjektu" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "kodModulu", ColumnExpression = "MO.kodModulu" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "kodAgendy", ColumnExpression = "AG.kodAgendy" }
				,new SSWSQLSelectColumnDetails()	{ ColumnName = "login", ColumnExpression = "UZ.login" }
			};
		}

		/// <summary>
		/// Vrací pole Froms and joins kvůli správné funkčnosti.
		/// </summary>
		/// <returns></returns>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			// All four joins are LEFT joins, so a record with a missing project, module, agenda or
			// user is still returned, with the joined code or login empty. The HL, PR, MO, AG and
			// UZ aliases must match those used in the column expressions and mapping attributes.
			return new SSWSQLFromAndJoinsDetails()
			{
				FromDetails = { TableName = "cRDDatovyZdroj", Alias = "HL" }
				,JoinsDetails =
				{
					 { "PR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cProjekt", Alias = "PR", Conditions = "HL.cProjekt_id = PR.id" } }
					,{ "MO", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cModul", Alias = "MO", Conditions = "HL.cModul_id = MO.id" } }
					,{ "AG", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cAgenda", Alias = "AG", Conditions = "HL.cAgenda_id = AG.id" } }
					,{ "UZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cUzivatel", Alias = "UZ", Conditions = "HL.cUzivatel_id = UZ.id" } }
				}
			};
		}

		/// <summary>
		/// Vrací fixní where podmínku pro daný P2O.
		/// </summary>
		/// <returns>string</returns>
		public override string GetCYVETOFixedWhereCondition()
		{
			// No fixed condition is added, so only the caller's filters limit the rows.
			return null;
		}

        // ##### SPECIAL PART START #####
        // Column description: 
        /// <summary>
        /// { ColumnName = "id", ColumnExpression = "HL.[id]" }
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        // Column description: { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.LastVersion
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        // Column description: { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.Nazev
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.nazev")]
        public DBString Nazev { get; set; }

        // Column description: { ColumnName = "popis", ColumnExpression = "HL.[popis]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.Popis
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get; set; }

        // Column description: { ColumnName = "interniNazev", ColumnExpression = "HL.[interniNazev]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.InterniNazev
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.interniNazev")]
        public DBString InterniNazev { get; set; }

        // Column description: { ColumnName = "cProjekt_id", ColumnExpression = "HL.[cProjekt_id]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.CProjekt_id
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cProjekt_id")]
        public DBGuid CProjekt_id { get; set; }

        // Column description: { ColumnName = "cModul_id", ColumnExpression = "HL.[cModul_id]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.CModul_id
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cModul_id")]
        public DBGuid CModul_id { get; set; }

        // Column description: { ColumnName = "cAgenda_id", ColumnExpression = "HL.[cAgenda_id]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.CAgenda_id
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cAgenda_id")]
        public DBGuid CAgenda_id { get; set; }

        // Column description: { ColumnName = "filtrovaciVyraz", ColumnExpression = "HL.[filtrovaciVyraz]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.FiltrovaciVyraz
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.filtrovaciVyraz")]
        public DBString FiltrovaciVyraz { get; set; }

        // Column description: { ColumnName = "zakladni", ColumnExpression = "HL.[zakladni]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.Zakladni
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.zakladni")]
        public DBBool Zakladni { get; set; }

        // Column description: { ColumnAlias = "dispoziceLong", ColumnExpression = "dbo.fnc_nazevZkratky(''cRDDatovyZdroj'',''dispozice'', HL.[dispozice])" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.DispoziceLong
        /// </summary>
        public DBString DispoziceLong { get; set; }

        // Column description: { ColumnName = "dispozice", ColumnExpression = "HL.[dispozice]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.Dispozice
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.dispozice")]
        public DBString Dispozice { get; set; }

        // Column description: { ColumnName = "cUzivatel_id", ColumnExpression = "HL.[cUzivatel_id]" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.CUzivatel_id
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cUzivatel_id")]
        public DBGuid CUzivatel_id { get; set; }

        // Column description: { ColumnName = "kodProjektu", ColumnExpression = "PR.kodProjektu" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.KodProjektu
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("PR.kodProjektu")]
        public DBString KodProjektu { get; set; }

        // Column description: { ColumnName = "kodModulu", ColumnExpression = "MO.kodModulu" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.KodModulu
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("MO.kodModulu")]
        public DBString KodModulu { get; set; }

        // Column description: { ColumnName = "kodAgendy", ColumnExpression = "AG.kodAgendy" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.KodAgendy
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("AG.kodAgendy")]
        public DBString KodAgendy { get; set; }

        // Column description: { ColumnName = "login", ColumnExpression = "UZ.login" }
        /// <summary>
        /// Internal CYVETO property cRDDatovyZdrojAgendaP2O.Login
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.login")]
        public DBString Login { get; set; }

        // ##### SPECIAL PART FINISH #####
    }
}
