/*
 * Loads rows of the "cRDDatovyZdrojSloupecUzivatelAll" data source as typed objects, joining each
 * user column record (HL) with its data source (RDDZ), its source column (RDDZS) and that column's
 * own data source (DZ_BASE). The public loaders accept either a raw SQL where string or a lambda.
 * The lambda path turns the lambda into SQL through the property column mapping, then hands off to
 * the string path. The string path fills a throwaway instance with extra parameters and the where,
 * loads it and returns its list. A separate private path sets the session, order-by columns,
 * expression where and where-params object on an instance before loading. Counting, existence and
 * single-row lookups reuse the same procedure name and expression translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

using CYVETO.Sys.SQLUtils;

using CYVETO;

namespace CYVETO.MileRio.RD
{
	#region class cRDDatovyZdrojSloupecUzivatelAllP2O

	/// <summary>
	/// Generováno z databázové procedury  <b>cRDDatovyZdrojSloupecUzivatelAll</b><br />
	/// Procedura vrací název datového zdroje atd při vypisování z cRDDatovyZdrojSloupecUzivatel.<br />
	/// </summary>
	[Serializable]
	public class cRDDatovyZdrojSloupecUzivatelAllP2O : Base4P2O<cRDDatovyZdrojSloupecUzivatelAllP2O, SmallBaseObject>
	{
		#region konstanty pro nazev procedury

		/// <summary>
		/// GetRecordsCount repeats this procedure name as its own literal, so renaming the
		/// procedure means changing both places.
		/// </summary>
		protected override String ProcedureName
		{
			get
			{
				return "cRDDatovyZdrojSloupecUzivatelAll";
			}
		}

		#endregion

		#region static GetListFromDBStore() 
	
		/// <summary>
		/// Pomocí volání procedury získá data pro <i>cRDDatovyZdrojSloupecUzivatelAll</i> a vrací je jako <i>List<cRDDatovyZdrojSloupecUzivatelAllP2O></i>.<br />
		/// Pokud není uvedeno <i>_where</i> pak jsou do procedury předány jen parametry <i>sId</i> a <i>_addParams</i>
		/// Pokud je uvedeno <i>_where</i> pak je provedeno <i>return getListFromDBStore(sId,  _addParams, _where); </i>.<br />
		/// </summary>
		/// <param name="sId">ID session</param>
		/// <param name="_addParams">Slovník obsahující dodatecné parametry pro proceduru. Jako klíč se použije výčtový typ <see cref="AdditionalParamsEnum"/>.</param>
		/// <param name="_where">Where podmínka, kterou bude procedura filtrovat data</param>
		/// <returns></returns>
		public static List<cRDDatovyZdrojSloupecUzivatelAllP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{

			// This string-where overload always loads in All mode. Single-row modes are reached
			// only through GetSingle and GetSingleOrNull, which use the expression overload.
			return getListFromDBStore(
				sId,
				_addParams,
				_where,
				SmallBaseObjectUtils.LoadToListDefinitionEnum.All // pokud bych potřeboval single tak se to zavolá z getSingle ,
			);

		}


		/// <summary>
		/// Metoda, která obstarává konkrétní získání dat. Je volaná z veřejně dostupných metod
		/// </summary>
		/// <param name="sId">ID session</param>
		/// <param name="_addParams">dodatečné parametry</param>
		/// <param name="_where">Where podmínka</param>
		/// <param name="loadToListDefinition">jakým zpuóobem se budou ztvořovat data</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">text pro chybu</param>
		/// <param name="textProNullOnlyMessageBoxException">text pro chybu</param>
		/// <returns></returns>
		private static List<cRDDatovyZdrojSloupecUzivatelAllP2O> getListFromDBStore(
			DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams,
			string _where,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			// The new instance exists only for this one load: it carries the parameters and the
			// where into LoadDataFromDataStore, and GetList then hands back the rows it loaded.
			cRDDatovyZdrojSloupecUzivatelAllP2O returnItem = new cRDDatovyZdrojSloupecUzivatelAllP2O();

			// A null dictionary means no extra parameters. Otherwise each key is passed under its
			// enum name, e.g. AdditionalParamsEnum.orderby is sent as "orderby".
			if (_addParams != null)
			{
				foreach (var param in _addParams.Keys)
					returnItem.SetAdditionalParam(param, _addParams[param]);
			}

			// A null _where is stored as is, so the load runs without a where string.
			returnItem.Where = _where;


			// The load has to run before GetList, or there are no rows to return. The two message
			// texts are forwarded unchanged from GetSingle and GetSingleOrNull and are null for
			// plain list loads.
			returnItem.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return returnItem.GetList();
		}


		/// <summary>
		/// Pomocí volání procedury získá data pro <i>cRDDatovyZdrojSloupecUzivatelAll</i> a vrací je jako <i>List<cRDDatovyZdrojSloupecUzivatelAllP2O></i>.<br />
		/// Where podmínka se sestaví z výrazu <i>expression</i>.
		/// </summary>
		/// <param name="sId">ID session</param>
		/// <param name="_addParams">Slovník obsahující dodatecné parametry pro proceduru. Jako klíč se použije výčtový typ <see cref="AdditionalParamsEnum"/>.</param>
		/// <param name="expression">Výraz, který bude procedura filtrovat </param>
		/// <returns></returns>
		public static List<cRDDatovyZdrojSloupecUzivatelAllP2O> GetListFromDBStore(
			DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams = null,
			Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression = null)
		{
			return getListFromDBStore(
				sId,
				_addParams,
				expression,
				SmallBaseObjectUtils.LoadToListDefinitionEnum.All // pokud bych potřeboval single tak se to zavolá z getSingle ,
			);
		}

		/// <summary>
		/// Metoda, která obstarává konkrétní získání dat. Je volaná z veřejně dostupných metod
		/// </summary>
		/// <param name="sId">ID session</param>
		/// <param name="_addParams">dodatečné parametry</param>
		/// <param name="expression">Expression pro filtr</param>
		/// <param name="loadToListDefinition">jak se mají data zformovat</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">text pro zprávu</param>
		/// <param name="textProNullOnlyMessageBoxException">text pro zprávu</param>
		/// <returns></returns>
		private static List<cRDDatovyZdrojSloupecUzivatelAllP2O> getListFromDBStore(
			DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams,
			Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null
		)
		{
			// The mapping comes from the MDASQLSelectColumnMapping attributes on this type's
			// properties, e.g. Id to "HL.id" and DatovyZdrojNazev to "RDDZ.nazev". This lets
			// property accesses in the lambda become column expressions.
			Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(cRDDatovyZdrojSloupecUzivatelAllP2O));

			string _where = null;


			// The expression, which may be null, is turned into a where string, and the load then
			// goes through the string overload. The two paths therefore share one loading routine.
			_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);


			return getListFromDBStore(
				sId,
				_addParams,
				_where,
				loadToListDefinition,
				textProViceZaznamuOnlyMessageBoxException,
				textProNullOnlyMessageBoxException
				);
		}
		#endregion

		#region AdditionalParamsEnum

		/// <summary>
		/// Members are sent to the procedure under their ToString names, so renaming a member
		/// changes the parameter name the procedure receives.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,

			cRDDatovyZdroj_id,

			orderby,

			join
		}

		/// <summary>
		/// Typed wrapper over the string-keyed base method, using the enum member name as the key.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			String name = _param.ToString();
			SetAdditionalParam(name, _value);
		}

		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			String name = _param.ToString();
			return GetAdditionalParam(name);
		}

		#endregion

		#region atributy query a jejich metody

		/// <summary>
		/// Each attribute holds the SQL expression for its property. The aliases HL, RDDZ, RDDZS
		/// and DZ_BASE must match those declared in GetSSWSQLFromAndJoins.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get; set; }

		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get; set; }

		[MDASQLSelectColumnMapping("HL.nadpis")]
		public DBString Nadpis { get; set; }

		[MDASQLSelectColumnMapping("HL.cRDDatovyZdroj_id")]
		public DBGuid CRDDatovyZdroj_id { get; set; }

		[MDASQLSelectColumnMapping("HL.poradi")]
		public DBInt Poradi { get; set; }

		[MDASQLSelectColumnMapping("HL.cRDDatovyZdrojSloupec_id")]
		public DBGuid CRDDatovyZdrojSloupec_id { get; set; }

		[MDASQLSelectColumnMapping("HL.customAlias")]
		public DBString CustomAlias { get; set; }

		[MDASQLSelectColumnMapping("HL.customNazevSql")]
		public DBString CustomNazevSql { get; set; }

		/// <summary>
		/// DatovyZdrojNazev is the name of the data source reached through HL.cRDDatovyZdroj_id.
		/// DZ_BASE_nazev comes from the data source of the joined source column. All three joins
		/// are left joins, so these values can be null when no row matches.
		/// </summary>
		[MDASQLSelectColumnMapping("RDDZ.nazev")]
		public DBString DatovyZdrojNazev { get; set; }

		[MDASQLSelectColumnMapping("RDDZS.nazevSql")]
		public DBString NazevSql { get; set; }

		[MDASQLSelectColumnMapping("RDDZS.alias")]
		public DBString Alias { get; set; }

		[MDASQLSelectColumnMapping("RDDZS.cRDDatovyZdroj_interniNazev")]
		public DBString CRDDatovyZdroj_interniNazev { get; set; }

		[MDASQLSelectColumnMapping("DZ_BASE.nazev")]
		public DBString DZ_BASE_nazev { get; set; }

		#endregion

		#region propertiesClassCYVETOWhereParams

		/// <summary>
		/// Where-parameter definition. It filters by Id (declared in the base class) or by
		/// CRDDatovyZdroj_id and composes the result into one where string.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			public CYVETOWhereParamsDef()
			{
				// Starts CRDDatovyZdroj_id as a null DBGuid, cast from a null string, so
				// GetComposedWhere treats it as unset until a value is assigned.
				CRDDatovyZdroj_id = (DBGuid)((string)null);
			}

			private string cRDDatovyZdroj_id_expression
			{
				get
				{
					return "HL.cRDDatovyZdroj_id = @cRDDatovyZdroj_id";
				}
			}

			[DefaultValue(null)]
			public DBGuid CRDDatovyZdroj_id { get; set; }
			private string id_expression
			{
				get
				{
					return "HL.[id] = @id";
				}
			}

			public override string GetComposedWhere()
			{
				string result = null;

				if (Id.IsNull == false)
				{
					result = addWhereParamToWhere(result, id_expression, "@id", "'" + Id.ToString() + "'");
				}
				else
				{
					if (CRDDatovyZdroj_id.IsNull == false)
					{
						result = addWhereParamToWhere(result, cRDDatovyZdroj_id_expression, "@cRDDatovyZdroj_id", "'" + CRDDatovyZdroj_id.ToString() + "'");
					}
				}

				return result;
			}
		}

		#endregion

		#region new mechanismus

		#region CYVETOWhereParams

		/// <summary>Property where-parametru</summary>
		public new CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				// The definition is created lazily on first read. The setter here stores only
				// CYVETOWhereParamsDef, so the cast holds for any value assigned through this
				// property.
				if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			}
			set
			{
				cyvetoWhereParams = value;
			}
		}

		#endregion

		#region CYVETOOrderByColumns

		/// <summary>
		/// The member names double as ORDER BY column names through ToString, so they must match
		/// the ColumnName values in GetSSWSQLSelectColumns, e.g. datovyZdrojNazev and
		/// DZ_BASE_nazev. None is skipped when building the ORDER BY.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id,
			lastVersion,
			nadpis,
			cRDDatovyZdroj_id,
			poradi,
			cRDDatovyZdrojSloupec_id,
			customAlias,
			customNazevSql,
			datovyZdrojNazev,
			nazevSql,
			alias,
			cRDDatovyZdroj_interniNazev,
			DZ_BASE_nazev
		}

		/// <summary>
		/// Stays null until set or until the property getter is read. GetOrderByString reads this
		/// field directly, so a null field gives no ORDER BY.
		/// </summary>
		private Dictionary<cRDDatovyZdrojSloupecUzivatelAllP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>Property order by klauzule</summary>
		public new Dictionary<cRDDatovyZdrojSloupecUzivatelAllP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get
			{
				if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set
			{
				cyvetoOrderByColumns = value;
			}
		}

		#endregion

		#region SetWhereStringFromExpressinTree

		protected string SetWhereStringFromExpressinTree(Expression<System.Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression)
		{
			Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(cRDDatovyZdrojSloupecUzivatelAllP2O));

			// Uses the instance sessionId, so the session must be assigned before this call, as
			// GetListFromDBStoreNew does. The result is also kept in whereFromExpression.
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);

			return whereFromExpression;
		}

		#endregion

		#region GetOrderByString

		protected override string GetOrderByString()
		{
			string result = null;

			// Drops None keys and maps Ascending to "asc", Descending to "desc" and any other
			// value to its enum name. Example: {nadpis: Descending, None: Ascending} becomes
			// {"nadpis": "desc"}. An empty dictionary passes an empty mapping, and a null field
			// returns null.
			if (cyvetoOrderByColumns != null) result = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));

			return result;
		}

		#endregion

		#region GetSSWSQLSelectColumns

		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// ColumnName gives the result column name and ColumnExpression the SQL source. Only
			// datovyZdrojNazev and DZ_BASE_nazev set an explicit ColumnAlias.
			return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails(){ColumnName = "id", ColumnExpression = @"HL.[id]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "lastVersion", ColumnExpression = @"HL.[lastVersion]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "nadpis", ColumnExpression = @"HL.[nadpis]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "cRDDatovyZdroj_id", ColumnExpression = @"HL.[cRDDatovyZdroj_id]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "poradi", ColumnExpression = @"HL.[poradi]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "cRDDatovyZdrojSloupec_id", ColumnExpression = @"HL.[cRDDatovyZdrojSloupec_id]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "customAlias", ColumnExpression = @"HL.[customAlias]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "customNazevSql", ColumnExpression = @"HL.[customNazevSql]"},
				new SSWSQLSelectColumnDetails(){ColumnName = "datovyZdrojNazev", ColumnAlias = "datovyZdrojNazev", ColumnExpression = @"RDDZ.nazev"},
				new SSWSQLSelectColumnDetails(){ColumnName = "nazevSql", ColumnExpression = @"RDDZS.nazevSql"},
				new SSWSQLSelectColumnDetails(){ColumnName = "alias", ColumnExpression = @"RDDZS.alias"},
				new SSWSQLSelectColumnDetails(){ColumnName = "cRDDatovyZdroj_interniNazev", ColumnExpression = @"RDDZS.cRDDatovyZdroj_interniNazev"},
				new SSWSQLSelectColumnDetails(){ColumnName = "DZ_BASE_nazev", ColumnAlias = "DZ_BASE_nazev", ColumnExpression = @"DZ_BASE.nazev"}
			};
		}

		#endregion

		#region GetSSWSQLFromAndJoins

		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			// HL is the base table. The same cRDDatovyZdroj table is joined twice under different
			// aliases. RDDZ is joined through the user record, while DZ_BASE is joined through
			// RDDZS, so DZ_BASE depends on the RDDZS join.
			var result = new SSWSQLFromAndJoinsDetails
			{
				FromDetails = { TableName = "cRDDatovyZdrojSloupecUzivatel", Alias = "HL" },
				JoinsDetails =
				{
					{"RDDZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true, TableName = "cRDDatovyZdroj", Alias = "RDDZ", Conditions = @"HL.cRDDatovyZdroj_id = RDDZ.id"}},
					{"RDDZS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true, TableName = "cRDDatovyZdrojSloupec", Alias = "RDDZS", Conditions = @"HL.cRDDatovyZdrojSloupec_id = RDDZS.id"}},
					{"DZ_BASE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true, TableName = "cRDDatovyZdroj", Alias = "DZ_BASE", Conditions = @"RDDZS.cRDDatovyZdroj_id = DZ_BASE.id"}},
				}
			};

			return result;
		}

		#endregion

		#region GetCYVETOFixedWhereCondition

		/// <summary>
		/// Returns null, so no fixed condition is added to every query on this source.
		/// </summary>
		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

		#endregion

		#region GetListFromDBStoreNew

		/// <summary>
		/// This path takes structured where params, an expression and order-by columns instead of
		/// additional parameters and a raw where string.
		/// </summary>
		private static List<cRDDatovyZdrojSloupecUzivatelAllP2O> GetListFromDBStoreNew(
			DBGuid sId,
			cRDDatovyZdrojSloupecUzivatelAllP2O.CYVETOWhereParamsDef whereParams = null,
			Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression = null,
			Dictionary<cRDDatovyZdrojSloupecUzivatelAllP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			var csP2O = new cRDDatovyZdrojSloupecUzivatelAllP2O();

			// The session is set before SetWhereStringFromExpressinTree, because that method
			// translates the expression using this instance sessionId.
			csP2O.sessionId = sId;
			csP2O.cyvetoOrderByColumns = orderByColumns;

			csP2O.SetWhereStringFromExpressinTree(expression);

			// A null whereParams is stored as null. The CYVETOWhereParams getter then creates a
			// fresh empty definition on its next read.
			csP2O.CYVETOWhereParams = whereParams;

			// Always loads in All mode, with no message texts.
			csP2O.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);

			return csP2O.GetList();
		}

		#endregion

		#region GetRecordsCount

		/// <summary>
		/// Translates the expression with the same attribute mapping as the loaders. Enum parameter
		/// keys become strings, and a null dictionary is passed as null. The rows are counted
		/// through a select-count call instead of being loaded.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(cRDDatovyZdrojSloupecUzivatelAllP2O));

			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

			string procedureName = "cRDDatovyZdrojSloupecUzivatelAll";

			CYVETODataCommunication.CYVETODataProviderParameters providerParameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(
				parameters == null ? (Dictionary<string, object>)null :  parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)
				);

			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(procedureName, sId, _where, providerParameters);
		}

		#endregion

		#region ExistsRecords

		public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// True when the count is at least one.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		#endregion

		#region getSingleOrNull

		/// <summary>
		/// Loads in SingleOrNull mode and then applies SingleOrDefault. This returns null when
		/// nothing matches and throws if more than one row comes back.
		/// </summary>
		public static cRDDatovyZdrojSloupecUzivatelAllP2O GetSingleOrNull(
			DBGuid sId,
			Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression,
			Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null
		)
		{
			return getListFromDBStore(
				sId,
				parameters,
				expression,
				SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull,
				textProViceZaznamuOnlyMessageBoxException
				).SingleOrDefault();
		}
		#endregion

		#region getSingle

		/// <summary>
		/// Loads in Single mode and then applies Single, which throws when the result has zero rows
		/// or more than one row.
		/// </summary>
		public static cRDDatovyZdrojSloupecUzivatelAllP2O GetSingle(DBGuid sId,
		Expression<Func<cRDDatovyZdrojSloupecUzivatelAllP2O, bool>> expression,
		Dictionary<AdditionalParamsEnum, object> parameters = null,
		string textProViceZaznamuOnlyMessageBoxException = null,
		string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(
				sId,
				parameters,
				expression,
				SmallBaseObjectUtils.LoadToListDefinitionEnum.Single,
				textProViceZaznamuOnlyMessageBoxException,
				textProNullOnlyMessageBoxException
				).Single();
		}
		#endregion

		/// <summary>
		/// Returns false for this source.
		/// </summary>
		public override bool UkladatPrimoPresSQL
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region OdvozeniParametruZWhere

		/// <summary>
		/// Both overrides return false, so neither option is applied when querying this source.
		/// </summary>
		public override bool GetCYVETOUseUcetniRok()
		{
			return false;
		}

		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}

		#endregion
	}

	#endregion
}
