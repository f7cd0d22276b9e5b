/*
 * Maps rows of table isp_eLimitPrikazRadek (alias HL), left-joined to four code tables, onto typed
 * properties and loads lists of them for a given session. Callers pass a session id plus optional
 * extra parameters keyed by AdditionalParamsEnum, and either a raw WHERE string or a LINQ
 * expression. An expression is turned into SQL text through the column mappings declared in the
 * property attributes. Each call then fills a fresh instance with the parameters and the WHERE
 * text, loads it, and returns its list. The base class is given the select list, the FROM/JOIN
 * definition, an optional order-by dictionary and a where-params object through overrides, while
 * record counts use a separate select-count call that reuses the same expression translation.
 */
using System;
using System.Collections.Generic;

using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;


namespace CYVETO.EDS.Akce
{
	using System.Linq;

	[Serializable]
	public class _eLimitPrikazRadekZalozkaP2O : Base4P2O<_eLimitPrikazRadekZalozkaP2O, SmallBaseObject>
	{
		/// <summary>
		/// The same literal is passed directly to the select-count call in GetRecordsCount, so the
		/// two must be changed together.
		/// </summary>
		protected override string ProcedureName
		{
			get { return "_eLimitPrikazRadekZalozka"; }
		}

		#region vlastnosti
		/// <summary>
		/// Each attribute gives the SQL expression behind a property; the expression translator
		/// reads these mappings, so a property used inside a LINQ filter needs one that matches an
		/// expression in GetSSWSQLSelectColumns.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get; set; }
		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get; set; }
		[MDASQLSelectColumnMapping("HL.kodRadku")]
		public DBString KodRadku { get; set; }
		[MDASQLSelectColumnMapping("HL.nazevRadku")]
		public DBString NazevRadku { get; set; }
		[MDASQLSelectColumnMapping("HL.kodZdrojFin")]
		public DBString KodZdrojFin { get; set; }
		[MDASQLSelectColumnMapping("HL.nazevZdrojFin")]
		public DBString NazevZdrojFin { get; set; }
		[MDASQLSelectColumnMapping("HL.formRadku")]
		public DBString FormRadku { get; set; }
		[MDASQLSelectColumnMapping("HL.kodDruhoveTrideni")]
		public DBString KodDruhoveTrideni { get; set; }
		[MDASQLSelectColumnMapping("HL.spolufinancovani")]
		public DBString Spolufinancovani { get; set; }
		[MDASQLSelectColumnMapping("HL.ucelovyZnak")]
		public DBString UcelovyZnak { get; set; }
		[MDASQLSelectColumnMapping("HL.castka")]
		public DBDecimal Castka { get; set; }
		[MDASQLSelectColumnMapping("HL.cerpatDo")]
		public DBDateTime CerpatDo { get; set; }
		[MDASQLSelectColumnMapping("HL.uvolneno")]
		public DBDecimal Uvolneno { get; set; }
		[MDASQLSelectColumnMapping("HL.celkem")]
		public DBDecimal Celkem { get; set; }
		[MDASQLSelectColumnMapping("HL.uvolnenoLimitPrikaz")]
		public DBDecimal UvolnenoLimitPrikaz { get; set; }
		[MDASQLSelectColumnMapping("HL.poznamka")]
		public DBString Poznamka { get; set; }
		[MDASQLSelectColumnMapping("HL.poradiCerpani")]
		public DBInt PoradiCerpani { get; set; }
		[MDASQLSelectColumnMapping("HL.eLimitPrikaz_id")]
		public DBGuid ELimitPrikaz_id { get; set; }
		[MDASQLSelectColumnMapping("HL.eKodyRadku_id")]
		public DBGuid EKodyRadku_id { get; set; }
		[MDASQLSelectColumnMapping("HL.eRidiciDokumentaceBilance_id")]
		public DBGuid ERidiciDokumentaceBilance_id { get; set; }
		[MDASQLSelectColumnMapping("HL.cRSPKodyUcel_id")]
		public DBGuid CRSPKodyUcel_id { get; set; }
		[MDASQLSelectColumnMapping("HL.cRSPKodyZdroj_id")]
		public DBGuid CRSPKodyZdroj_id { get; set; }
		[MDASQLSelectColumnMapping("HL.eKodyOdvetvoveTrideni_id")]
		public DBGuid EKodyOdvetvoveTrideni_id { get; set; }
		[MDASQLSelectColumnMapping("HL.eKodyDruhoveTrideni_id")]
		public DBGuid EKodyDruhoveTrideni_id { get; set; }
		[MDASQLSelectColumnMapping("HL.eKodyUcelovyZnak_id")]
		public DBGuid EKodyUcelovyZnak_id { get; set; }
		[MDASQLSelectColumnMapping("HL.kodUcel")]
		public DBString KodUcel { get; set; }
		[MDASQLSelectColumnMapping("HL.kodZdroj")]
		public DBString KodZdroj { get; set; }
		[MDASQLSelectColumnMapping("HL.kodOdvetvoveTrideni")]
		public DBString KodOdvetvoveTrideni { get; set; }
		[MDASQLSelectColumnMapping("HL.poz")]
		public DBString Poz { get; set; }
		[MDASQLSelectColumnMapping("HL.eBilance_id")]
		public DBGuid EBilance_id { get; set; }
		/// <summary>
		/// The four M properties are computed in SQL rather than read from a column, e.g. castka
		/// 1.5 yields CastkaM 1500000.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.castka * 1000000")]
		public DBDecimal CastkaM { get; set; }
		[MDASQLSelectColumnMapping("HL.uvolneno * 1000000")]
		public DBDecimal UvolnenoM { get; set; }
		[MDASQLSelectColumnMapping("HL.uvolnenoLimitPrikaz * 1000000")]
		public DBDecimal UvolnenoLimitPrikazM { get; set; }
		[MDASQLSelectColumnMapping("HL.celkem * 1000000")]
		public DBDecimal CelkemM { get; set; }
		/// <summary>
		/// These four values come from left-joined tables, so they hold null when the matching
		/// foreign key on HL is null or has no row in the joined table.
		/// </summary>
		[MDASQLSelectColumnMapping("KDT.kodPolozky")]
		public DBString KodDruhovehoTrideni { get; set; }
		[MDASQLSelectColumnMapping("KOT.kodOdvetvi")]
		public DBString KodOdvetvovehoTrideni { get; set; }
		[MDASQLSelectColumnMapping("RSPKZ.kod")]
		public DBString KodIISSPZdroj { get; set; }
		[MDASQLSelectColumnMapping("RSPKU.kod")]
		public DBString KodIISSPUcel { get; set; }
		#endregion
		
		/// <summary>
		/// Members are passed on as strings via ToString (see SetAdditionalParam and
		/// GetRecordsCount), so renaming a member changes the parameter name that is sent.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None = 0,
			eLimitPrikaz_id = 1,
			orderby = 2,
			join = 3,
			eKodyDruhoveTrideni_id = 4
		}
		
		#region _P2OStatic
		// ReSharper disable MemberHidesStaticFromOuterClass
		/// <summary>
		/// Vrátí kolekci objektů s daty
		/// </summary>
		/// <param name="sId">Identifikátor session.</param>
		/// <param name="_addParams">Doplňující parametry (těm zdejší objekty rozumí).</param>
		/// <param name="_where">Where volat bez uvedení z WHERE.</param>
		/// <returns>Seznam objektů s daty</returns>
		public static List<_eLimitPrikazRadekZalozkaP2O> GetListFromDBStore(DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams = null,
			string _where = null)
		{
			// Raw-string entry point; the WHERE text goes through unchanged and may be null.
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// Creates a new instance per call, so no parameters or filters carry over between loads; a
		/// null _addParams skips the copy loop, and the default ViceZaznamuPripustno allows any
		/// number of rows.
		/// </summary>
		private static List<_eLimitPrikazRadekZalozkaP2O> getListFromDBStore(DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams = null,
			string _where = null,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.ViceZaznamuPripustno,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			var P2O = new _eLimitPrikazRadekZalozkaP2O();
			if (_addParams != null)
				foreach (var _param in _addParams.Keys)
					P2O.SetAdditionalParam(_param, _addParams[_param]);
			// Where is assigned before the load because LoadDataFromDataStore is the step that
			// consumes it; assigning it afterwards would have no effect on the returned list.
			P2O.Where = _where;
			P2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return P2O.GetList();
		}
		
		/// <summary>
		/// Expression entry point; it differs from the string overload only in how the filter is
		/// given and ends in the same private loader.
		/// </summary>
		public static List<_eLimitPrikazRadekZalozkaP2O> GetListFromDBStore(DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams = null,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}

		/// <summary>
		/// Translates the expression into WHERE text using the attribute mappings of this type and
		/// the session id, then delegates to the string-based loader with the same load definition
		/// and message texts.
		/// </summary>
		private static List<_eLimitPrikazRadekZalozkaP2O> getListFromDBStore(DBGuid sId,
			Dictionary<AdditionalParamsEnum, object> _addParams = null,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.ViceZaznamuPripustno,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			var columnMappings = GetMDASQLSelectColumnMapping(typeof(_eLimitPrikazRadekZalozkaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMappings);
			return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		
		/// <summary>
		/// The enum value becomes its name, e.g. AdditionalParamsEnum.orderby is stored under the
		/// key "orderby".
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string p = _param.ToString();
			base.SetAdditionalParam(p, _value);
		}
		
		/// <summary>
		/// Reads back with the same name conversion used by SetAdditionalParam, so the two stay
		/// symmetric.
		/// </summary>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string p = _param.ToString();
			return base.GetAdditionalParam(p);
		}

		/// <summary>
		/// sessionId is set in the initializer before SetWhereStringFromExpressinTree runs because
		/// that method reads sessionId; orderByColumns goes straight to the field, so a null
		/// argument stays null instead of becoming an empty dictionary.
		/// </summary>
		private static List<_eLimitPrikazRadekZalozkaP2O> GetListFromDBStoreNew(DBGuid sId,
			CYVETOWhereParamsDef whereParams = null,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null,
			Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
			)
		{
			// pokud by tu chyběl vyplněný expression, tak to neznamená chybu
			// například pokud načítáme všechny, tak nám prostě expression nestačí naplňovat
			var P2O = new _eLimitPrikazRadekZalozkaP2O
			{
				sessionId = sId,
				cyvetoOrderByColumns = orderByColumns
			};

			// The where string built from the expression is stored next to CYVETOWhereParams, and
			// both take effect in the load that follows.
			P2O.SetWhereStringFromExpressinTree(expression);
			// A null whereParams is accepted; the CYVETOWhereParams getter later replaces it with
			// an empty CYVETOWhereParamsDef.
			P2O.CYVETOWhereParams = whereParams;

			P2O.LoadDataFromDataStore(sId);
			return P2O.GetList();
		}

		/// <summary>
		/// Counts matching rows without loading them: the expression is translated as in the list
		/// path, and the parameter keys are turned into strings; a null parameters dictionary
		/// reaches the conversion as null through the ?. operator.
		/// </summary>
		public static int GetRecordsCount(
			DBGuid sId,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null,
			Dictionary<AdditionalParamsEnum, object> parameters = null
			)
		{
			var columnMappings = GetMDASQLSelectColumnMapping(typeof(_eLimitPrikazRadekZalozkaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMappings);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
				"_eLimitPrikazRadekZalozka",
				sId,
				where,
				CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters?.ToDictionary(k => k.Key.ToString(), v => v.Value))
			);
		}

		public static bool ExistsRecords(
			DBGuid sId,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression,
			Dictionary<AdditionalParamsEnum, object> parameters = null
			)
		{
			// True for a count of one or more.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		/// <summary>
		/// Loads with MaxJedenZaznam and only the many-rows message; an empty result returns null,
		/// and SingleOrDefault would throw if more than one row still reached the list.
		/// </summary>
		public static _eLimitPrikazRadekZalozkaP2O GetSingleOrNull(
			DBGuid sId,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression,
			Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null
			)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.MaxJedenZaznam, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}
		
		public static _eLimitPrikazRadekZalozkaP2O GetSingle(
			DBGuid sId,
			System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression,
			Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null
			)
		{
			// Loads with PraveJedenZaznam and both messages; Single throws on an empty or
			// multi-row list.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.PraveJedenZaznam, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
		// ReSharper restore MemberHidesStaticFromOuterClass
		#endregion

		#region CYVETOOverride
		/// <summary>
		/// Metoda nastaví zda se bude při ukládání dat pro konkrétní třídu se očekává jen jediný zápis záznamu a tudíž se data budou z klienta výjimečně předávat přímo pro update
		/// </summary>
		/// <returns></returns>
		public override bool UkladatPrimoPresSQL
		{
			get { return false; }
		}

		/// <summary>
		/// Metoda nastaví zda bude při načítání dat pro konkrétní třídu brán v úvahu aktuálně zvolený účetní rok.
		/// </summary>
		/// <returns>true = bude se s touto hodnotou u detekce účetního roku počítat</returns>
		public override bool GetCYVETOUseUcetniRok()
		{
			return false;
		}
		
		/// <summary>
		/// Zjistí, zda se má SQL query vytvořit metodou distinct
		/// </summary>
		/// <returns></returns>
		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}
		
		#region CYVETOWhereParams
		/// <summary>
		/// Hodnoty pro CYVETOWhere.
		/// Definice jednotlivých musí být stejná jako v CYVETOWhere (stejné názvy, stejné datové typy, stejný počet)!
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			/// <summary>
			/// Starts both filters as null to match their DefaultValue(null) attributes, so
			/// GetComposedWhere skips them until they are set.
			/// </summary>
			public CYVETOWhereParamsDef()
			{
				EKodyDruhoveTrideni_id = null;
				ELimitPrikaz_id = null;
			}

			/// <summary>
			/// Each fragment keeps an @-placeholder; GetComposedWhere hands the fragment, the
			/// placeholder name and a quoted value to addWhereParamToWhere.
			/// </summary>
			private string eKodyDruhoveTrideni_id_expression
			{
				get { return "HL.[eKodyDruhoveTrideni_id]=@eKodyDruhoveTrideni_id"; }
			}
			[System.ComponentModel.DefaultValue(null)]
			public DBGuid EKodyDruhoveTrideni_id { get; set; }

			private string eLimitPrikaz_id_expression
			{
				get { return "HL.eLimitPrikaz_id = @eLimitPrikaz_id"; }
			}
			[System.ComponentModel.DefaultValue(null)]
			public DBGuid ELimitPrikaz_id { get; set; }

			private string id_expression
			{
				get { return "HL.[id] = @id"; }
			}
			/// <summary>
			/// Builds the WHERE text from whichever filters are set; Id, not declared in this
			/// class, takes precedence over the other two.
			/// </summary>
			public override string GetComposedWhere()
			{
				string where = null;

				// When Id is set, the id clause alone is returned and the other two filters are
				// ignored even if set.
				if (Id.IsNull == false)
				{
					where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
					return where;
				}

				// With Id null, a set kind-classification id and a set limit-order id both add a
				// fragment, in that order; each value is wrapped in single quotes, e.g. a guid g
				// becomes 'g'.
				if (EKodyDruhoveTrideni_id.IsNull == false)
					where = addWhereParamToWhere(where, eKodyDruhoveTrideni_id_expression, "@eKodyDruhoveTrideni_id", "'" + EKodyDruhoveTrideni_id.ToString() + "'");

				if (ELimitPrikaz_id.IsNull == false)
					where = addWhereParamToWhere(where, eLimitPrikaz_id_expression, "@eLimitPrikaz_id", "'" + ELimitPrikaz_id.ToString() + "'");

				// Null when none of the three filters is set.
				return where;
			}
		}
		#endregion //CYVETOWhereParams

		#region CYVETOOrderBy
		/// <summary>
		/// Member names are used via ToString as column names in GetOrderByString, so each must
		/// equal a ColumnName or ColumnAlias in GetSSWSQLSelectColumns; None (0) is filtered out
		/// there.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None = 0,
			id,
			lastVersion,
			kodRadku,
			nazevRadku,
			kodZdrojFin,
			nazevZdrojFin,
			formRadku,
			kodDruhoveTrideni,
			spolufinancovani,
			ucelovyZnak,
			castka,
			cerpatDo,
			uvolneno,
			celkem,
			uvolnenoLimitPrikaz,
			poznamka,
			poradiCerpani,
			eLimitPrikaz_id,
			eKodyRadku_id,
			eRidiciDokumentaceBilance_id,
			cRSPKodyUcel_id,
			cRSPKodyZdroj_id,
			eKodyOdvetvoveTrideni_id,
			eKodyDruhoveTrideni_id,
			eKodyUcelovyZnak_id,
			kodUcel,
			kodZdroj,
			kodOdvetvoveTrideni,
			poz,
			eBilance_id,
			castkaM,
			uvolnenoM,
			uvolnenoLimitPrikazM,
			celkemM,
			kodDruhovehoTrideni,
			kodOdvetvovehoTrideni,
			kodIISSPZdroj,
			kodIISSPUcel
		}

		/// <summary>
		/// Backing field read directly by GetOrderByString, where null means no ordering.
		/// </summary>
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get
			{
				// Reading the property creates an empty dictionary, so afterwards GetOrderByString
				// sees a non-null field even if nothing was added.
				if (cyvetoOrderByColumns == null)
					cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

				return cyvetoOrderByColumns;
			}
			set
			{
				cyvetoOrderByColumns = value;
			}
		}

		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			// The base field is cast to CYVETOWhereParamsDef, so it only ever receives instances
			// of that type through this setter.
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
		/// Stores the translated text in whereFromExpression and returns it; it uses the instance's
		/// sessionId, which must be set before this call.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression)
		{
			var columnMappings = GetMDASQLSelectColumnMapping(typeof(_eLimitPrikazRadekZalozkaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMappings);
			return whereFromExpression;
		}

		/// <summary>
		/// Example: {castka: Desc, None: Asc} drops None and passes {"castka": Desc} to
		/// getOrderByString; a null field yields a null order-by.
		/// </summary>
		protected override string GetOrderByString()
		{
			string orderBy = null;
			object join = null;

			if (cyvetoOrderByColumns != null)
			{
				orderBy = getOrderByString(cyvetoOrderByColumns
						.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
						.ToDictionary(k => k.Key.ToString(), v => v.Value));
			}

			// join is never assigned here, so the event is raised only when an order-by string was
			// produced.
			if (orderBy != null || join != null)
			{
				raiseCYVETOOrderByChanged(null, (string)join);
			}

			return orderBy;
		}

		/// <summary>
		/// Plain columns set ColumnName, computed ones set only ColumnAlias, and joined ones set
		/// both; names and aliases have to agree with SSWSQLSelectColumnNamesEnum and with the
		/// attribute mappings on the properties.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails
				{
					// The order follows the property declarations, so a column added to one list
					// is easier to match in the others.
					ColumnName = "id",
					ColumnExpression = "HL.[id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "lastVersion",
					ColumnExpression = "HL.[lastVersion]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodRadku",
					ColumnExpression = "HL.[kodRadku]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevRadku",
					ColumnExpression = "HL.[nazevRadku]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodZdrojFin",
					ColumnExpression = "HL.[kodZdrojFin]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevZdrojFin",
					ColumnExpression = "HL.[nazevZdrojFin]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "formRadku",
					ColumnExpression = "HL.[formRadku]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodDruhoveTrideni",
					ColumnExpression = "HL.[kodDruhoveTrideni]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "spolufinancovani",
					ColumnExpression = "HL.[spolufinancovani]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "ucelovyZnak",
					ColumnExpression = "HL.[ucelovyZnak]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "castka",
					ColumnExpression = "HL.[castka]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "cerpatDo",
					ColumnExpression = "HL.[cerpatDo]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "uvolneno",
					ColumnExpression = "HL.[uvolneno]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "celkem",
					ColumnExpression = "HL.[celkem]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "uvolnenoLimitPrikaz",
					ColumnExpression = "HL.[uvolnenoLimitPrikaz]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "poznamka",
					ColumnExpression = "HL.[poznamka]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "poradiCerpani",
					ColumnExpression = "HL.[poradiCerpani]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eLimitPrikaz_id",
					ColumnExpression = "HL.[eLimitPrikaz_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eKodyRadku_id",
					ColumnExpression = "HL.[eKodyRadku_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eRidiciDokumentaceBilance_id",
					ColumnExpression = "HL.[eRidiciDokumentaceBilance_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "cRSPKodyUcel_id",
					ColumnExpression = "HL.[cRSPKodyUcel_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "cRSPKodyZdroj_id",
					ColumnExpression = "HL.[cRSPKodyZdroj_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eKodyOdvetvoveTrideni_id",
					ColumnExpression = "HL.[eKodyOdvetvoveTrideni_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eKodyDruhoveTrideni_id",
					ColumnExpression = "HL.[eKodyDruhoveTrideni_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eKodyUcelovyZnak_id",
					ColumnExpression = "HL.[eKodyUcelovyZnak_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodUcel",
					ColumnExpression = "HL.[kodUcel]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodZdroj",
					ColumnExpression = "HL.[kodZdroj]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodOdvetvoveTrideni",
					ColumnExpression = "HL.[kodOdvetvoveTrideni]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "poz",
					ColumnExpression = "HL.[poz]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "eBilance_id",
					ColumnExpression = "HL.[eBilance_id]"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnAlias = "castkaM",
					ColumnExpression = "HL.castka * 1000000"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnAlias = "uvolnenoM",
					ColumnExpression = "HL.uvolneno * 1000000"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnAlias = "uvolnenoLimitPrikazM",
					ColumnExpression = "HL.uvolnenoLimitPrikaz * 1000000"
				}, 
				new SSWSQLSelectColumnDetails
				{
					ColumnAlias = "celkemM",
					ColumnExpression = "HL.celkem * 1000000"
				},
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodDruhovehoTrideni",
					ColumnAlias = "kodDruhovehoTrideni",
					ColumnExpression = "KDT.kodPolozky"
				},
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodOdvetvovehoTrideni",
					ColumnAlias = "kodOdvetvovehoTrideni",
					ColumnExpression = "KOT.kodOdvetvi"
				},
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodIISSPZdroj",
					ColumnAlias = "kodIISSPZdroj",
					ColumnExpression = "RSPKZ.kod"
				},
				new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodIISSPUcel",
					ColumnAlias = "kodIISSPUcel",
					ColumnExpression = "RSPKU.kod"
				}
			};
		}

		/// <summary>
		/// FROM isp_eLimitPrikazRadek HL with four left joins, so lines lacking a code match are
		/// still returned; the aliases KDT, KOT, RSPKZ and RSPKU are the ones used by the select
		/// expressions and mapping attributes, and each join is keyed by its alias.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails
			{
				FromDetails = { TableName = "isp_eLimitPrikazRadek", Alias = "HL" },
				JoinsDetails =
					{
						{
							"KDT", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
							{
								IsLeftJoin = true,
								TableName = "isp_eKodyDruhoveTrideni",
								Alias = "KDT",
								Conditions = "HL.eKodyDruhoveTrideni_id = KDT.id"
							}
						},
						{
							"KOT", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
							{
								IsLeftJoin = true,
								TableName = "isp_eKodyOdvetvoveTrideni",
								Alias = "KOT",
								Conditions = "HL.eKodyOdvetvoveTrideni_id = KOT.id"
							}
						},
						{
							"RSPKZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
							{
								IsLeftJoin = true,
								TableName = "cRSPKodyZdroj",
								Alias = "RSPKZ",
								Conditions = "HL.cRSPKodyZdroj_id = RSPKZ.id"
							}
						},
						{
							"RSPKU", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails
							{
								IsLeftJoin = true,
								TableName = "cRSPKodyUcel",
								Alias = "RSPKU",
								Conditions = "HL.cRSPKodyUcel_id = RSPKU.id"
							}
						}
					}
			};
		}

		/// <summary>
		/// No fixed condition is added, so filtering comes only from the expression, raw WHERE text
		/// or where-params.
		/// </summary>
		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}
		#endregion //CYVETOOrderBy
		#endregion //CYVETOOverride
		
		
	}
}
