/*
 * Loads report definitions from the cRDReportDefinition table (alias HL) into typed objects, with
 * the owner's name from the left-joined cUzivatel and cZamestnanec tables and the style
 * description from cRDReportDefinitionStyle. The static helpers create a temporary instance and
 * copy additional parameters and a WHERE string onto it. They then load through the base class and
 * return that instance's list. Expression overloads first turn a lambda into SQL text using the
 * column mappings declared on the properties. Filters can also come from the nested
 * CYVETOWhereParamsDef, and sort order from a column-enum dictionary. The mapping attributes, the
 * select list, the column enum and the joins name the same columns, so a change to one needs
 * matching changes in the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio.RDReports
{
	/// <summary>
	/// An instance holds one loaded row, or serves as a temporary loader that holds the query
	/// settings (Where, additional parameters, order and where-params) and then exposes the loaded
	/// rows through GetList.
	/// </summary>
	[Serializable]
	public class cRDReportDefinitionAgendaP2O : Base4P2O<cRDReportDefinitionAgendaP2O, SmallBaseObject> 
	{
    	#region Properties

		private DBGuid id;
		/// <summary>
		/// Each attribute string is the SQL expression for its property, qualified with HL, the
		/// cRDReportDefinition alias from GetSSWSQLFromAndJoins. GetMDASQLSelectColumnMapping
		/// builds a dictionary for this type, and that dictionary is what the expression overloads
		/// pass to the WHERE visitor.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id
		{
			get { return id; }
			set { id = value; }
		}
	
		private DBInt lastVersion;
		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion
		{
			get { return lastVersion; }
			set { lastVersion = value; }
		}
	
		private DBGuid cRDDatovyZdroj_id;
		[MDASQLSelectColumnMapping("HL.cRDDatovyZdroj_id")]
		public DBGuid CRDDatovyZdroj_id
		{
			get { return cRDDatovyZdroj_id; }
			set { cRDDatovyZdroj_id = value; }
		}
	
		private DBString jmeno;
		[MDASQLSelectColumnMapping("HL.jmeno")]
		public DBString Jmeno
		{
			get { return jmeno; }
			set { jmeno = value; }
		}
	
		private DBString nadpis;
		[MDASQLSelectColumnMapping("HL.nadpis")]
		public DBString Nadpis
		{
			get { return nadpis; }
			set { nadpis = value; }
		}
	
		private DBBool naVysku;
		[MDASQLSelectColumnMapping("HL.naVysku")]
		public DBBool NaVysku
		{
			get { return naVysku; }
			set { naVysku = value; }
		}
	
		private DBBool zobrazitOrganizaci;
		[MDASQLSelectColumnMapping("HL.zobrazitOrganizaci")]
		public DBBool ZobrazitOrganizaci
		{
			get { return zobrazitOrganizaci; }
			set { zobrazitOrganizaci = value; }
		}
	
		private DBBool zobrazitIC;
		[MDASQLSelectColumnMapping("HL.zobrazitIC")]
		public DBBool ZobrazitIC
		{
			get { return zobrazitIC; }
			set { zobrazitIC = value; }
		}
	
		private DBBool zobrazitDatumTisku;
		[MDASQLSelectColumnMapping("HL.zobrazitDatumTisku")]
		public DBBool ZobrazitDatumTisku
		{
			get { return zobrazitDatumTisku; }
			set { zobrazitDatumTisku = value; }
		}
	
		private DBBool zobrazitTridiciKriteria;
		[MDASQLSelectColumnMapping("HL.zobrazitTridiciKriteria")]
		public DBBool ZobrazitTridiciKriteria
		{
			get { return zobrazitTridiciKriteria; }
			set { zobrazitTridiciKriteria = value; }
		}
	
		private DBBool zobrazitVyberovaKriteria;
		[MDASQLSelectColumnMapping("HL.zobrazitVyberovaKriteria")]
		public DBBool ZobrazitVyberovaKriteria
		{
			get { return zobrazitVyberovaKriteria; }
			set { zobrazitVyberovaKriteria = value; }
		}
	
		private DBString dispozice;
		[MDASQLSelectColumnMapping("HL.dispozice")]
		public DBString Dispozice
		{
			get { return dispozice; }
			set { dispozice = value; }
		}
	
		private DBGuid cUzivatel_id_vlastnik;
		[MDASQLSelectColumnMapping("HL.cUzivatel_id_vlastnik")]
		public DBGuid CUzivatel_id_vlastnik
		{
			get { return cUzivatel_id_vlastnik; }
			set { cUzivatel_id_vlastnik = value; }
		}
	
		private DBBool zobrazitUcelVznikuOrganizace;
		[MDASQLSelectColumnMapping("HL.zobrazitUcelVznikuOrganizace")]
		public DBBool ZobrazitUcelVznikuOrganizace
		{
			get { return zobrazitUcelVznikuOrganizace; }
			set { zobrazitUcelVznikuOrganizace = value; }
		}
	
		private DBString velikostStranky;
		[MDASQLSelectColumnMapping("HL.velikostStranky")]
		public DBString VelikostStranky
		{
			get { return velikostStranky; }
			set { velikostStranky = value; }
		}
	
		private DBBool potlacitDuplicity;
		[MDASQLSelectColumnMapping("HL.potlacitDuplicity")]
		public DBBool PotlacitDuplicity
		{
			get { return potlacitDuplicity; }
			set { potlacitDuplicity = value; }
		}
	
		private DBGuid cRDReportDefinitionStyle_id;
		[MDASQLSelectColumnMapping("HL.cRDReportDefinitionStyle_id")]
		public DBGuid CRDReportDefinitionStyle_id
		{
			get { return cRDReportDefinitionStyle_id; }
			set { cRDReportDefinitionStyle_id = value; }
		}
	
		private DBString vlastnikSestavy;
		/// <summary>
		/// This expression joins Z.titulPred, Z.jmeno, Z.prijmeni and Z.titulZa, each wrapped in
		/// IsNull so a null part adds nothing. A literal space sits between Z.jmeno and Z.prijmeni,
		/// and Z.titulZa is preceded by a comma and space. Read with single quotes, a row with only
		/// Z.jmeno 'A' and Z.prijmeni 'B' gives 'A', two spaces, 'B' and a trailing space. A
		/// definition with no owner row gives a single space. The same text appears in
		/// GetSSWSQLSelectColumns.
		/// </summary>
		[MDASQLSelectColumnMapping("IsNull(Z.titulPred + '' '', '''') + IsNull(Z.jmeno + '' '', '''') + '' '' + IsNull(Z.prijmeni + '' '', '''') + IsNull('', '' + Z.titulZa, '''')")]
		public DBString VlastnikSestavy
		{
			get { return vlastnikSestavy; }
			set { vlastnikSestavy = value; }
		}
	
		private DBString popisStyl;
		/// <summary>
		/// Because RDRDS is left-joined, this is null when cRDReportDefinitionStyle_id is null or
		/// matches no style row.
		/// </summary>
		[MDASQLSelectColumnMapping("RDRDS.popis")]
		public DBString PopisStyl
		{
			get { return popisStyl; }
			set { popisStyl = value; }
		}
	
		#endregion
		
		/// <summary>
		/// This is the same name that GetRecordsCount passes as its data-broker operation name.
		/// </summary>
		protected override string ProcedureName { get { return "cRDReportDefinitionAgenda"; } }

		/// <summary>
		/// Takes a ready SQL WHERE string. Passing only sId, or sId with a dictionary, matches both
		/// public overloads, so the compiler needs a third argument with a type to choose between
		/// them.
		/// </summary>
		public static List<cRDReportDefinitionAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// The core loader that the other list and single helpers reach. The list definition and
		/// the two message texts are handed unchanged to LoadDataFromDataStore, which decides what
		/// happens when the row count does not fit the Single or SingleOrNull mode.
		/// </summary>
		private static List<cRDReportDefinitionAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			cRDReportDefinitionAgendaP2O tmpPBO_Item = new cRDReportDefinitionAgendaP2O();
			
			// Each enum key is stored under its enum name as a string. For example,
			// AdditionalParamsEnum.adminSestav is stored under the key "adminSestav".
			if(_addParams!=null)
			{
				foreach(AdditionalParamsEnum p in _addParams.Keys)
					tmpPBO_Item.SetAdditionalParam(p, _addParams[p]);
			}
			
			// Where must be set before LoadDataFromDataStore runs. A null _where is passed through
			// as it is.
			tmpPBO_Item.Where = _where;
			tmpPBO_Item.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

			return tmpPBO_Item.GetList();
		}
		public static List<cRDReportDefinitionAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}
		private static List<cRDReportDefinitionAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// The lambda is translated against this type's property-to-SQL mapping and the session
			// id. The call then goes to the string overload, because sqlWhereString is typed as
			// string.
			Dictionary<string, string> mappingDict = GetMDASQLSelectColumnMapping(typeof(cRDReportDefinitionAgendaP2O));
			string sqlWhereString = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mappingDict);
			return getListFromDBStore(sId, _addParams, sqlWhereString, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// Converts the enum to its name and stores the value under that string key. Renaming an
		/// AdditionalParamsEnum member therefore changes the key it reads and writes.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string key = _param.ToString();
			this.SetAdditionalParam(key, _value);
		}

		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string key = _param.ToString();
			return this.GetAdditionalParam(key);
		}

		private static List<cRDReportDefinitionAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			cRDReportDefinitionAgendaP2O tmpPBO_Item = new cRDReportDefinitionAgendaP2O();

			tmpPBO_Item.sessionId = sId;
			tmpPBO_Item.cyvetoOrderByColumns = orderByColumns;
			tmpPBO_Item.SetWhereStringFromExpressinTree(expression);
			tmpPBO_Item.CYVETOWhereParams = whereParams;
			tmpPBO_Item.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);

			return tmpPBO_Item.GetList();
		}

		/// <summary>
		/// Counts rows without loading them. The lambda is translated the same way as in the list
		/// loaders.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> mappingDict = GetMDASQLSelectColumnMapping(typeof(cRDReportDefinitionAgendaP2O));
			string sqlWhereString = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mappingDict);
			string dataBrokerOperationName = "cRDReportDefinitionAgenda";
			// A null dictionary stays null. Otherwise each enum key becomes its name, as in
			// SetAdditionalParam.
			CYVETODataCommunication.CYVETODataProviderParameters dataProviderParameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(dataBrokerOperationName, sId, sqlWhereString, dataProviderParameters);
		}

		public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// True for any count of 1 or more. No rows are loaded to get it.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
				
		public static cRDReportDefinitionAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// Loads in SingleOrNull mode and then applies LINQ SingleOrDefault. An empty result
			// gives null, and a list with more than one row would make SingleOrDefault throw
			// InvalidOperationException.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}
		
		public static cRDReportDefinitionAgendaP2O GetSingle(DBGuid sId, Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Like GetSingleOrNull but in Single mode, followed by LINQ Single, which throws
			// InvalidOperationException if the list is empty or holds more than one row.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}

		public override bool UkladatPrimoPresSQL { get { return false; } }

		/// <summary>
		/// Collects optional filter values and turns the ones that are set into WHERE text through
		/// GetComposedWhere.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			private DBBool adminSestav_value;

			public CYVETOWhereParamsDef() 
			{
				// Casting a null string to DBBool leaves AdminSestav in its null state, so by
				// default the visibility rule is not added.
				AdminSestav = (DBBool)(string)null;
			}

			private string adminSestav_expression
			{
				// Visibility rule: a definition is listed if @adminSestav is 1, if its dispozice is 'T' or 'E', or if
				// its owner is the user resolved from the @sessionid session. The quotes are
				// doubled in the same way as the owner-name expression.
				get{return "(@adminSestav = 1 or HL.[dispozice] in (''T'',''E'') or HL.cUzivatel_id_vlastnik = dbo.fnc_GetAktualUzivatelFromSession(@sessionid))";}
			}

			[System.ComponentModel.DefaultValue(null)]
			public DBBool AdminSestav
			{
				get { return adminSestav_value; }
				set { adminSestav_value = value; }
			}

			private string id_expression
			{
				get{return "HL.[id] = @id";}
			}

			/// <summary>
			/// The Id filter takes precedence. When Id is set, only the id condition is added and
			/// AdminSestav is ignored, even if it is set. When neither is set, the result is null.
			/// </summary>
			public override string GetComposedWhere()
			{
				string whereText = null;

				if (!Id.IsNull)
					whereText = addWhereParamToWhere(whereText, id_expression, "@id", ("'" + Id.ToString() + "'"));
				else
				{
					if (!AdminSestav.IsNull)
						whereText = addWhereParamToWhere(whereText, adminSestav_expression, "@adminSestav", (AdminSestav.IsTrue == true) ? "1" : "0");
				}
				return whereText;
			}
		}
		/// <summary>
		/// These names act as the string keys for additional parameters, through SetAdditionalParam
		/// and GetAdditionalParam on the enum, and through GetRecordsCount.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			adminSestav,
			orderby,
			join,
			id
		}
		/// <summary>
		/// Created on first read. The stored value is cast to CYVETOWhereParamsDef, so a different
		/// subtype placed in cyvetoWhereParams would make the getter throw InvalidCastException.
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
		/// Used to pick sort columns. In GetOrderByString each member's name is used as the column
		/// key, and None is dropped.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id,
			lastVersion,
			cRDDatovyZdroj_id,
			jmeno,
			nadpis,
			naVysku,
			zobrazitOrganizaci,
			zobrazitIC,
			zobrazitDatumTisku,
			zobrazitTridiciKriteria,
			zobrazitVyberovaKriteria,
			dispozice,
			cUzivatel_id_vlastnik,
			zobrazitUcelVznikuOrganizace,
			velikostStranky,
			potlacitDuplicity,
			cRDReportDefinitionStyle_id,
			vlastnikSestavy,
			popisStyl
		}

		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		/// <summary>
		/// The getter creates an empty dictionary on first read, so callers can add to it directly.
		/// Setting it to null makes GetOrderByString return null.
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get 
			{ 
				if(cyvetoOrderByColumns == null)
					cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				
				return cyvetoOrderByColumns; 
			}
			set { cyvetoOrderByColumns = value; } 
		}

		/// <summary>
		/// Reads the sessionId field, so sessionId has to be set before this call. The translated
		/// text is stored in whereFromExpression and also returned.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<Func<cRDReportDefinitionAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> mappingDict = GetMDASQLSelectColumnMapping(typeof(cRDReportDefinitionAgendaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mappingDict);
			return this.whereFromExpression;
		}

		/// <summary>
		/// Reads the field rather than the property, so a missing dictionary gives null without
		/// creating one. Ascending maps to "asc" and Descending to "desc", and any other value uses
		/// its enum name. For example, {jmeno: Ascending, None: Descending} becomes {"jmeno":
		/// "asc"}.
		/// </summary>
		protected override string GetOrderByString()
		{
			string sqlQueryOrderByString = null;

			if (cyvetoOrderByColumns != null)
				sqlQueryOrderByString = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETOOrderByAscDescEnum.Ascending) ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending) ? "desc" : v.Value.ToString()));

			return sqlQueryOrderByString;
		}

        /// <summary>
        /// Gives each select column by name and expression. vlastnikSestavy sets only ColumnAlias,
        /// and popisStyl sets both ColumnName and ColumnAlias. Each expression has to agree with
        /// the matching property's mapping attribute.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        { 
           return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails{ ColumnName = "id", ColumnExpression = "HL.[id]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "cRDDatovyZdroj_id", ColumnExpression = "HL.[cRDDatovyZdroj_id]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "jmeno", ColumnExpression = "HL.[jmeno]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "nadpis", ColumnExpression = "HL.[nadpis]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "naVysku", ColumnExpression = "HL.[naVysku]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "zobrazitOrganizaci", ColumnExpression = "HL.[zobrazitOrganizaci]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "zobrazitIC", ColumnExpression = "HL.[zobrazitIC]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "zobrazitDatumTisku", ColumnExpression = "HL.[zobrazitDatumTisku]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "zobrazitTridiciKriteria", ColumnExpression = "HL.[zobrazitTridiciKriteria]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "zobrazitVyberovaKriteria", ColumnExpression = "HL.[zobrazitVyberovaKriteria]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "dispozice", ColumnExpression = "HL.[dispozice]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "cUzivatel_id_vlastnik", ColumnExpression = "HL.[cUzivatel_id_vlastnik]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "zobrazitUcelVznikuOrganizace", ColumnExpression = "HL.[zobrazitUcelVznikuOrganizace]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "velikostStranky", ColumnExpression = "HL.[velikostStranky]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "potlacitDuplicity", ColumnExpression = "HL.[potlacitDuplicity]" },
				new SSWSQLSelectColumnDetails{ ColumnName = "cRDReportDefinitionStyle_id", ColumnExpression = "HL.[cRDReportDefinitionStyle_id]" },
				new SSWSQLSelectColumnDetails{  ColumnAlias="vlastnikSestavy", ColumnExpression = "IsNull(Z.titulPred + '' '', '''') + IsNull(Z.jmeno + '' '', '''') + '' '' + IsNull(Z.prijmeni + '' '', '''') + IsNull('', '' + Z.titulZa, '''')" },
				new SSWSQLSelectColumnDetails{ColumnName="popisStyl", ColumnAlias = "popisStyl", ColumnExpression = "RDRDS.popis"}
			};
		}

		/// <summary>
		/// HL is the main table. U is left-joined on the owner, Z is left-joined through
		/// U.cZamestnanec_id, and RDRDS is left-joined on the style id. Z depends on U, so removing
		/// the U join breaks Z's condition. The left joins keep definitions that have no owner or
		/// no style.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        { 
           return new SSWSQLFromAndJoinsDetails
			{
				FromDetails = { TableName = "cRDReportDefinition", Alias = "HL" },
				JoinsDetails = 
				{
					{ "U", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cUzivatel", Alias = "U", Conditions = "HL.cUzivatel_id_vlastnik = U.id" } },
					{ "Z", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cZamestnanec", Alias = "Z", Conditions = "U.cZamestnanec_id = Z.id"} },
					{ "RDRDS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cRDReportDefinitionStyle", Alias = "RDRDS", Conditions = "HL.cRDReportDefinitionStyle_id = RDRDS.id" } }
				}
			};
		}

		/// <summary>
		/// These overrides return fixed settings for this query: false for GetCYVETOUseUcetniRok
		/// and GetCYVETOUseSelectDistinct, and null for GetCYVETOFixedWhereCondition.
		/// </summary>
		public override bool GetCYVETOUseUcetniRok()
        {
			return false;
		}

		public override bool GetCYVETOUseSelectDistinct()
        {
			return false;
		}

		public override string GetCYVETOFixedWhereCondition()
        {
			return null;
		}

	}
}
