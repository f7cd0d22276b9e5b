/*
 * Loads rows of the isp_eKodyFunkceStatuSpravce table, aliased HL, as typed objects that hold an
 * id, a version number and two related GUIDs. Each static query method creates a throwaway
 * instance, sets the extra parameters and a WHERE string on it, calls LoadDataFromDataStore and
 * returns that instance's list. Lambda filters are first turned into SQL text with the column
 * mapping read from the attributes on the properties. Counts and existence checks go through a
 * separate select-count call under the same procedure name. The overrides give the Base4P2O base
 * the column list, the FROM table with its alias and the ordering.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYVETO.MileRio;
using EDS = CYVETO.EDS;

using CYVETO.Sys.SQLUtils;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// eKodyFunkceStatuSpravceP2O
	/// </summary>      				
	[Serializable]
	public class _eKodyFunkceStatuSpravceP2O : Base4P2O<_eKodyFunkceStatuSpravceP2O, SmallBaseObject>
    {
		/// <summary>
		/// Backing fields for the four mapped properties; their names match the ColumnName strings
		/// in GetSSWSQLSelectColumns.
		/// </summary>
		private DBGuid id;
		private DBInt lastVersion;
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid cUzivatel_id;

		/// <summary>
		/// The same name is written out as a literal in GetRecordsCount, so both must change
		/// together.
		/// </summary>
		protected override string ProcedureName
		{
			get
			{
				return "_eKodyFunkceStatuSpravce";
			}
		}

		/// <summary>
		/// Members are turned into their names with ToString, so each name is the string key that
		/// SetAdditionalParam stores.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			orderby,
			join,
			id
		}

		public static List<_eKodyFunkceStatuSpravceP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// Central loader for every list and single query: copies each entry of _addParams onto the
		/// instance (a null dictionary skips this), stores the WHERE text, which may be null, and
		/// loads with the given list mode and message texts before returning the loaded list.
		/// </summary>
		private static List<_eKodyFunkceStatuSpravceP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var loadedObject = new _eKodyFunkceStatuSpravceP2O();

			if (_addParams != null)
			{
				foreach (var param in _addParams.Keys)
					loadedObject.SetAdditionalParam(param, _addParams[param]);
			}

			loadedObject.Where = _where;

			loadedObject.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

			return loadedObject.GetList();
		}

		public static List<_eKodyFunkceStatuSpravceP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);	
		}

		private static List<_eKodyFunkceStatuSpravceP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// The mapping is read from this type's attributes and handed to the visitor with the
			// session, so the lambda becomes a WHERE string over HL columns before the string
			// overload runs.
			var MDASelectColumnNamesMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuSpravceP2O));
			string strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, MDASelectColumnNamesMapping);
			return getListFromDBStore(sId, _addParams, strWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string param = _param.ToString();
			SetAdditionalParam(param, _value);
		}

		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string param = _param.ToString();
			return GetAdditionalParam(param);
		}

		// ---------------------------------------------------------------- //
		private static List<_eKodyFunkceStatuSpravceP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			var loadedObject = new _eKodyFunkceStatuSpravceP2O();
			// sessionId must be set before SetWhereStringFromExpressinTree, because that method
			// passes sessionId to the expression visitor.
			loadedObject.sessionId = sId;
			loadedObject.cyvetoOrderByColumns = orderByColumns;
			loadedObject.SetWhereStringFromExpressinTree(expression);
			loadedObject.CYVETOWhereParams = whereParams;
			loadedObject.LoadDataFromDataStore(sId);
			return loadedObject.GetList();
		}

		/// <summary>
		/// Enum keys become their string names for the provider parameters, and a null dictionary
		/// is passed on as null.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			var MDASelectColumnNamesMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuSpravceP2O));
			string strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, MDASelectColumnNamesMapping);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyFunkceStatuSpravce", sId, strWhere, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}

		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// True as soon as the count is 1 or more.
			return (GetRecordsCount(sId, expression, parameters) > 0);
		}

		public static _eKodyFunkceStatuSpravceP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// The loader runs in SingleObjectOrNull mode with the text for the case of several
			// rows; SingleOrDefault then gives null for an empty list and throws if more than one
			// item arrives.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleObjectOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		public static _eKodyFunkceStatuSpravceP2O GetSingle(DBGuid sId, Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// SingleObject mode plus Single means a result exists only when exactly one row
			// matches; Single throws on an empty list or on several items.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleObject, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
    
		public override bool UkladatPrimoPresSQL
		{
			get { return false; }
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
		/// The getter creates an empty filter object on first use, so callers can set Id on it
		/// without a null check; setting null makes the next read create a fresh one.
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

		#region CYVETOOrderByColumns
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		/// <summary>
		/// Same lazy creation as CYVETOWhereParams; GetOrderByString reads the field instead, so
		/// reading this property alone does not add any ordering.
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
		#endregion

		// ---------------------------------------------------------------- //

		protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyFunkceStatuSpravceP2O, bool>> expression)
		{
			var MDASelectColumnNamesMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuSpravceP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, MDASelectColumnNamesMapping);
			return whereFromExpression;
		}

		protected override string GetOrderByString()
		{
			// Entries keyed None are dropped and the rest are keyed by name, e.g. {cUzivatel_id:
			// direction} becomes {"cUzivatel_id": direction}; a field that was never set gives
			// null.
			return cyvetoOrderByColumns == null ? null : base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));
		}

		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// Each expression is the HL alias plus the bracketed column, e.g. "HL.[lastVersion]",
			// so the alias has to match the one in GetSSWSQLFromAndJoins.
			return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL" + ".[" + "id" + "]" },
				new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL" + ".[" + "lastVersion" + "]" },
				new SSWSQLSelectColumnDetails { ColumnName = "eKodyFunkceStatu_id", ColumnExpression = "HL" + ".[" + "eKodyFunkceStatu_id" + "]" },
				new SSWSQLSelectColumnDetails { ColumnName = "cUzivatel_id", ColumnExpression = "HL" + ".[" + "cUzivatel_id" + "]" }
			};
		}

		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			// The alias HL here is the one used by the column list, the where-parameter expression
			// and the mapping attributes.
			return new SSWSQLFromAndJoinsDetails { FromDetails = { TableName = "isp_eKodyFunkceStatuSpravce", Alias = "HL" } };
		}

		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

		/// <summary>
		/// These attribute strings are what GetMDASQLSelectColumnMapping reads when a lambda filter
		/// is translated.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]                 public DBGuid Id  { get { return id;  } set { id =  value; } }
		[MDASQLSelectColumnMapping("HL.lastVersion")]        public DBInt  LastVersion  { get { return lastVersion;  } set { lastVersion =  value; } }
		[MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]         public DBGuid EKodyFunkceStatu_id { get { return eKodyFunkceStatu_id; } set { eKodyFunkceStatu_id = value; } }
		[MDASQLSelectColumnMapping("HL.cUzivatel_id")]         public DBGuid CUzivatel_id { get { return cUzivatel_id; } set { cUzivatel_id = value; } }

		#region CYVETOWhereParamsDef
		/// <summary>
		/// Parameter filter built from Id alone; the other columns cannot be filtered through it.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			private string id_expression                       { get { return "HL" + ".[" + "id" + "] = @id"; } }
			
			public override string GetComposedWhere()
			{
				string whereStr = null;

				// A null Id leaves the result null, meaning no condition; otherwise the HL.[id] =
				// @id clause is added with @id bound to the Id text wrapped in single quotes.
				if (!Id.IsNull) 
					{whereStr = addWhereParamToWhere(whereStr, id_expression                      , "@id", "'" + Id.ToString() + "'");}

				return whereStr;
			}
		}
		#endregion

		/// <summary>
		/// Names must equal the ColumnName strings, because GetOrderByString passes the member
		/// names on as column keys; None is filtered out there.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None = 0,
			id = 1,
			lastVersion = 2,
			eKodyFunkceStatu_id = 3,
			cUzivatel_id = 4
		}
	}
}
