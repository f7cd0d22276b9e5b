/*
 * Loads rows of the isp_eKodySKP table (alias HL) as lists of _eKodySKPAgendaP2O objects through
 * the Base4P2O data-store machinery. Each static entry point creates a fresh instance, sets
 * additional parameters, WHERE text and load options on it, calls LoadDataFromDataStore and
 * returns GetList. LINQ expressions become SQL WHERE text through
 * CYVETOExpressionVisitorForLoadToList, using the mapping that GetMDASQLSelectColumnMapping
 * returns for this type, so expression callers and string callers end in the same load. The
 * instance overrides give the base query builder its select columns, FROM clause, ORDER BY text
 * and a composed id filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using CYVETO.Sys;
using CYVETO.MileRio;
using System.Windows.Forms;
using CYVETO.Sys.SQLUtils;




namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// One instance serves two roles: a loader whose overrides describe the query, and an item of
	/// the list that GetList returns.
	/// </summary>
	[Serializable()]
	public class _eKodySKPAgendaP2O : Base4P2O<_eKodySKPAgendaP2O, SmallBaseObject>
	{
		/// <summary>
		/// GetRecordsCount passes this same procedure name as a literal, so the two values must be
		/// changed together.
		/// </summary>
		protected override string ProcedureName { get { return "_eKodySKPAgenda"; } }


		public static List<_eKodySKPAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}



		/// <summary>
		/// The two message texts and the load definition are passed unchanged to
		/// LoadDataFromDataStore, which uses them in the single-row load modes.
		/// </summary>
		private static List<_eKodySKPAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			_eKodySKPAgendaP2O loadedObject = new _eKodySKPAgendaP2O();
			if (_addParams != null)
			{
				// Each enum key is stored under its name through SetAdditionalParam, so a null
				// dictionary simply adds no parameters.
				foreach (var p in _addParams.Keys)
				{
					loadedObject.SetAdditionalParam(p, _addParams[p]);
				}
			}

			// A null _where is assigned as it is, with no check.
			loadedObject.Where = _where;

			loadedObject.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

			return loadedObject.GetList();
		}


		public static List<_eKodySKPAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodySKPAgendaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}
		
		/// <summary>
		/// The expression is turned into WHERE text first and then handed to the string overload,
		/// so both kinds of filter share one load path.
		/// </summary>
		private static List<_eKodySKPAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodySKPAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{

			Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(_eKodySKPAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

			return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}



		public enum AdditionalParamsEnum
		{
			None,
			orderby,
			join,
			id
		}


		/// <summary>
		/// The enum name becomes the string key, so AdditionalParamsEnum.orderby is stored as
		/// "orderby". GetAdditionalParam reads it back under the same name.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string p = _param.ToString();
			base.SetAdditionalParam(p, _value);
		}


		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string p = _param.ToString();
			return base.GetAdditionalParam(p);
		}
		private static List<_eKodySKPAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodySKPAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eKodySKPAgendaP2O loadedObject = new _eKodySKPAgendaP2O();

			// sessionId must be set before SetWhereStringFromExpressinTree runs, because that
			// method passes sessionId to the expression visitor.
			loadedObject.sessionId = sId;
			loadedObject.cyvetoOrderByColumns = orderByColumns;
			loadedObject.SetWhereStringFromExpressinTree(expression);
			loadedObject.CYVETOWhereParams = whereParams;

			loadedObject.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnAll, null, null);

			return loadedObject.GetList();
		}

		/// <summary>
		/// Asks the data store for a row count with a count query instead of loading the rows.
		/// Parameter keys are converted to enum names, the same way SetAdditionalParam converts
		/// them.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodySKPAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
		
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, GetMDASQLSelectColumnMapping(typeof(_eKodySKPAgendaP2O)));
			
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodySKPAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}
		

		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodySKPAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// A filter that matches no rows gives a count of 0, so the result is false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}


		public static _eKodySKPAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodySKPAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// ReturnSingleOrNull tells the loader to expect at most one row. If the list still
			// holds more than one item, SingleOrDefault throws, and an empty list gives null.
			List<_eKodySKPAgendaP2O> list = getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnSingleOrNull, textProViceZaznamuOnlyMessageBoxException);

			return list.SingleOrDefault();

		}

		public static _eKodySKPAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodySKPAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			List<_eKodySKPAgendaP2O> list = getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnSingle, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

			// Single throws both when the list is empty and when it holds more than one item.
			return list.Single();

		}


        /// <summary>
        /// This override and the two that follow return fixed false answers to the base class's
        /// settings.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

        public override bool GetCYVETOUseUcetniRok() { return false; }

        public override bool GetCYVETOUseSelectDistinct() { return false; }

		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			// The getter creates a where-params object the first time it is read, so it never
			// returns null, even after null has been assigned.
			get { if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); return (CYVETOWhereParamsDef)cyvetoWhereParams; }
			set { cyvetoWhereParams = value; }
		}

		

		/// <summary>
		/// The enum names must match the ColumnName or ColumnAlias values in
		/// GetSSWSQLSelectColumns, because GetOrderByString passes key.ToString() as the ORDER BY
		/// column.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,

			id,
			lastVersion,
			treeViewText,
			klasifikace,
			kod,
			nazev,
			uroven,
			eKodySKP_id,
			platnostOd,
			platnostDo
		}

		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			// Reading this property creates an empty dictionary. GetOrderByString therefore reads
			// the field directly.
			get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; }
			set { cyvetoOrderByColumns = value; }
		}

		protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodySKPAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(_eKodySKPAgendaP2O));
			// The result is both stored in whereFromExpression for the base load and returned to
			// the caller.
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
			return whereFromExpression;
		}
		/// <summary>
		/// Vraci slozeny string OrderBy do reusitu z dodanych hodnot (ktere jsou ty jsou vybrany pro zobrazovaci dany objekt)
		/// </summary>
		protected override string GetOrderByString()
		{
			// With no order columns assigned the base query gets no ORDER BY at all, whereas
			// reading CYVETOOrderByColumns would create an empty dictionary.
			if (cyvetoOrderByColumns != null)
			{
				// Entries keyed None are dropped so the placeholder enum value never reaches the
				// ORDER BY text; the key is passed by its enum name, the direction as asc or desc.
				return base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
			
			}
			else
			{
				// A null result here is what leaves ORDER BY out.
				return null;
			}
		}

		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// treeViewText is computed: the row's kod followed by nazev. When nazev is null the
			// joined suffix is null, and the isNull fallback leaves just the kod.
			return new List<SSWSQLSelectColumnDetails>()
			{
				new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
				new SSWSQLSelectColumnDetails() { ColumnAlias = "treeViewText", ColumnExpression = "HL.kod + isNull('' - '' + HL.nazev, '''')"},
				new SSWSQLSelectColumnDetails() { ColumnName = "klasifikace", ColumnExpression = "HL.[klasifikace]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "kod", ColumnExpression = "HL.[kod]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "HL.[nazev]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "uroven", ColumnExpression = "HL.[uroven]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "eKodySKP_id", ColumnExpression = "HL.[eKodySKP_id]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]"},
				new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]"}
			};
		}

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // The alias HL is referred to by every column expression, by the property mapping
            // attributes and by CYVETOWhereParamsDef, so changing it means changing all of them.
            SSWSQLFromAndJoinsDetails from = new SSWSQLFromAndJoinsDetails() {

                FromDetails = { TableName = "isp_eKodySKP", Alias = "HL" }
            };
            return from;
        }

        public override string GetCYVETOFixedWhereCondition()
        {
            
            // This override supplies no fixed condition of its own.
            return null;
        }
	
         /// <summary>
         /// Each mapping attribute names the same HL column as the matching select column.
         /// TreeViewText has no attribute because it is a computed alias.
         /// </summary>
         [MDASQLSelectColumnMapping(@"HL.id")]
        public DBGuid Id { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.lastVersion")]
        public DBInt LastVersion { get; set; }
 
        public DBString TreeViewText { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.klasifikace")]
        public DBString Klasifikace { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.kod")]
        public DBString Kod { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.nazev")]
        public DBString Nazev { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.uroven")]
        public DBString Uroven { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.eKodySKP_id")]
        public DBGuid EKodySKP_id { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }
 
        [MDASQLSelectColumnMapping(@"HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }

        /// <summary>
        /// Always reports true; nothing in this class changes the answer.
        /// </summary>
        public bool CYVETOExpressionIsAktual() { return true; }

		/// <summary>
		/// Builds a parameterised WHERE fragment from values set on the object; here only the id
		/// filter is supported.
		/// </summary>
		[Serializable()]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{

			private string id_expression
			{
				get { return @"HL.[id] = @id"; }
			}

			public override string GetComposedWhere()
			{
				
				string where = null;

				if (false == Id.IsNull)
				{
					where = addWhereParamToWhere(where, id_expression, @"@id", "'" + Id.ToString() + "'");	
				}
				
				return where;
			}
		}
	}
}
