/*
 * Loads rows of table isp_eKodyProgramHarmonogram (alias HL), left-joined to isp_eKodyOrgZarazeni
 * (alias KOZ), as instances of this class through the Base4P2O base. Each static entry point
 * builds a fresh instance, gives it a filter and calls LoadDataFromDataStore, then returns
 * GetList. The filter can be additional parameters, a raw where string, a lambda translated to SQL
 * through the MDASQLSelectColumnMapping attributes, or a CYVETOWhereParamsDef. The overrides
 * further down describe the select's columns, source tables and ordering. Counting and existence
 * checks skip the list load and issue a select-count on the same topic name.
 */
using System;
using System.Collections.Generic;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using System.Linq.Expressions;
using System.Linq;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable()]
	public class _eKodyProgramHarmonogramAgendaP2O: Base4P2O<_eKodyProgramHarmonogramAgendaP2O, SmallBaseObject>
	{
		#region Code - z šablony (_sspTabulkeP2O)
		#region not visible methods (overrided)
		/// <summary>
		/// The same name is hardcoded again as the topic in GetRecordsCount, so the two must be
		/// changed together.
		/// </summary>
		protected override string ProcedureName { get { return "_eKodyProgramHarmonogramAgenda"; } }
		public static List<_eKodyProgramHarmonogramAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}
		/// <summary>
		/// Core list loader. A new instance is made per call, so filters and parameters never leak
		/// between calls. Everything is set on the instance before LoadDataFromDataStore runs, and
		/// the load-definition and message texts are passed straight through; GetSingle and
		/// GetSingleOrNull reach here with their stricter definitions.
		/// </summary>
		private static List<_eKodyProgramHarmonogramAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum._Default,
			string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			_eKodyProgramHarmonogramAgendaP2O list = new _eKodyProgramHarmonogramAgendaP2O();
			if (_addParams != null)
			{
				// Each enum key goes through the instance overload below, which stores it under
				// its member name.
				foreach (AdditionalParamsEnum param in _addParams.Keys) list.SetAdditionalParam(param, _addParams[param]);
			}
			list.Where = _where;
			list.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return list.GetList();
		}
		public static List<_eKodyProgramHarmonogramAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}
		/// <summary>
		/// Turns a lambda into a SQL where string using the column map from the mapping attributes,
		/// so a predicate on KodRadku maps to "HL.kodRadku". UrovenHierarchieLong carries no such
		/// attribute. The result then goes to the string overload.
		/// </summary>
		private static List<_eKodyProgramHarmonogramAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum._Default,
			string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			Dictionary<string, string> columnNames = GetMDASQLSelectColumnMapping(typeof(_eKodyProgramHarmonogramAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnNames);
			return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		/// <summary>
		/// Stores the value under the enum member's name, e.g. AdditionalParamsEnum.orderby becomes
		/// key "orderby".
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string param = _param.ToString();
			base.SetAdditionalParam(param, _value);
		}
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string param = _param.ToString();
			return base.GetAdditionalParam(param);
		}

		/// <summary>
		/// Sets sessionId before calling SetWhereStringFromExpressinTree, because that method reads
		/// sessionId. The translated filter lands in whereFromExpression rather than Where, and
		/// typed conditions come from whereParams.
		/// </summary>
		private static List<_eKodyProgramHarmonogramAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression = null,
			Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eKodyProgramHarmonogramAgendaP2O list = new _eKodyProgramHarmonogramAgendaP2O();
			list.sessionId = sId;
			list.cyvetoOrderByColumns = orderByColumns;
			list.SetWhereStringFromExpressinTree(expression);
			list.CYVETOWhereParams = whereParams;
			list.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum._Default, null, null);
			return list.GetList();
		}

		/// <summary>
		/// Enum keys are converted to their names, and a null dictionary is passed on as null. The
		/// filter is the same expression translation the list path uses.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> columnNames = GetMDASQLSelectColumnMapping(typeof(_eKodyProgramHarmonogramAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnNames);
			string topiName = "_eKodyProgramHarmonogramAgenda";
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(topiName, sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}

		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// A count of zero gives false; any positive count gives true.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		public static _eKodyProgramHarmonogramAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// With LINQ's SingleOrDefault, an empty result gives null and more than one row throws
			// InvalidOperationException.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefaultAllowed,
				textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		public static _eKodyProgramHarmonogramAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// LINQ's Single throws InvalidOperationException when the result is empty or has more
			// than one row.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleRequired,
				textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
		}
		#endregion

		#region additional params
		/// <summary>
		/// Member names become parameter keys through ToString, so renaming a member changes the
		/// key sent to the data store.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			orderby,
			join,
			id,
		}
		#endregion

		#region visible methods (overrided)
		public override bool UkladatPrimoPresSQL { get { return false; } }
		public override bool GetCYVETOUseUcetniRok() { return false; }
		public override bool GetCYVETOUseSelectDistinct() { return false; }
		#endregion
		#endregion
		#region Code - nove W cka
		#region class CYVETOWhereParamsDef
		/// <summary>
		/// Typed filter parameters. The Id read in GetComposedWhere cannot be the outer record's
		/// instance Id, because a nested class has no outer instance, so it resolves within the
		/// SSWSQLWhereParamsBase hierarchy.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			#region Constructors

			public CYVETOWhereParamsDef()
			{ }
			#endregion
			#region Conditions

			private string id_expression
			{
				get { return "HL.[id] = @id"; }
			}
			#endregion

			public override string GetComposedWhere()
			{
				string where = null;
				if (!Id.IsNull)
				{
					where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
				}

				return where;
			}
		}
		#endregion
		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			// The getter creates an empty parameter object on first read, so callers can set Id
			// without a null check; the cast assumes the base field only ever holds
			// CYVETOWhereParamsDef.
			get
			{
				if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			}
			set { cyvetoWhereParams = value; }
		}
		#region CYVETOOrderByColumns
		#region SSWSQLSelectColumnNamesEnum
		/// <summary>
		/// GetOrderByString uses ToString on these members as column names, so each member name
		/// must match a ColumnName or ColumnAlias in GetSSWSQLSelectColumns.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id,
			lastVersion,
			kodRadku,
			urovenHierarchieLong,
			urovenHierarchie,
			popisRadku,
			typ2,
			systemovy,
			opakovatelny,
			eKodyOrgZarazeni_id,
			platnostOd,
			platnostDo,
			kodOrgZarazeni
		}
		#endregion
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			// Created on first read, so callers can add sort columns without a null check.
			get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; }
			set { cyvetoOrderByColumns = value; }
		}
		#region CYVETOExpression
		public bool CYVETOExpressionIsAktual() { return true; }
		#endregion
		#endregion
		/// <summary>
		/// Reads the sessionId field, so sessionId must be assigned first. The result is both
		/// stored in whereFromExpression and returned.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyProgramHarmonogramAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> columnNames = GetMDASQLSelectColumnMapping(typeof(_eKodyProgramHarmonogramAgendaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnNames);
			return whereFromExpression;
		}

		protected override string GetOrderByString()
		{
			string orderByString = null;

			// The private field is read here, not the CYVETOOrderByColumns property, so reading
			// the order never creates an empty dictionary; null yields no ORDER BY.
			if (cyvetoOrderByColumns != null)
			{
				// None entries are dropped, e.g. {None: asc, kodRadku: desc} orders only by
				// kodRadku.
				var olddictionary = cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None);
				orderByString = getOrderByString(olddictionary.ToDictionary(k => k.Key.ToString(), v => v.Value));
			}
			return orderByString;
		}

		/// <summary>
		/// Each entry pairs a name with its SQL expression. urovenHierarchieLong is computed by a
		/// function call and is named through ColumnAlias, not ColumnName. Its literals use doubled
		/// single quotes, which SQL reads as one quote inside a string literal. kodOrgZarazeni is
		/// read from the joined KOZ table.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>()
			{
				new SSWSQLSelectColumnDetails { ColumnName="id", ColumnExpression="HL.[id]" },
				new SSWSQLSelectColumnDetails { ColumnName="lastVersion", ColumnExpression="HL.[lastVersion]" },
				new SSWSQLSelectColumnDetails { ColumnName="kodRadku", ColumnExpression="HL.[kodRadku]" },
				new SSWSQLSelectColumnDetails { ColumnAlias="urovenHierarchieLong", ColumnExpression="dbo.fnc_nazevZkratky(''isp_eKodyProgramHarmonogram'',''kategorie'', HL.[urovenHierarchie])" },
				new SSWSQLSelectColumnDetails { ColumnName="urovenHierarchie", ColumnExpression="HL.[urovenHierarchie]" },
				new SSWSQLSelectColumnDetails { ColumnName="popisRadku", ColumnExpression="HL.[popisRadku]" },
				new SSWSQLSelectColumnDetails { ColumnName="typ2", ColumnExpression="HL.[typ2]" },
				new SSWSQLSelectColumnDetails { ColumnName="systemovy", ColumnExpression="HL.[systemovy]" },
				new SSWSQLSelectColumnDetails { ColumnName="opakovatelny", ColumnExpression="HL.[opakovatelny]" },
				new SSWSQLSelectColumnDetails { ColumnName="eKodyOrgZarazeni_id", ColumnExpression="HL.[eKodyOrgZarazeni_id]" },
				new SSWSQLSelectColumnDetails { ColumnName="platnostOd", ColumnExpression="HL.[platnostOd]" },
				new SSWSQLSelectColumnDetails { ColumnName="platnostDo", ColumnExpression="HL.[platnostDo]" },
				new SSWSQLSelectColumnDetails { ColumnName="kodOrgZarazeni", ColumnExpression="KOZ.kodOrgZarazeni" },
			};
		}
		/// <summary>
		/// A left join keeps HL rows that have no matching KOZ row; their kodOrgZarazeni then comes
		/// back null. The join's dictionary key equals its alias.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails()
			{
				FromDetails = { TableName = "isp_eKodyProgramHarmonogram", Alias = "HL" },
				JoinsDetails = { { "KOZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyOrgZarazeni", Alias = "KOZ", Conditions = "HL.eKodyOrgZarazeni_id = KOZ.id" } } }
			};
		}
		/// <summary>
		/// Adds no fixed condition, so only the filters given by the caller apply.
		/// </summary>
		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

		#region fields
		/// <summary>
		/// Each field uses a DB wrapper type. DBGuid has IsNull, which GetComposedWhere checks, and
		/// that is how a missing id is shown.
		/// </summary>
		private DBGuid id;
		private DBInt lastVersion;
		private DBString kodRadku;
		private DBString urovenHierarchieLong;
		private DBInt urovenHierarchie;
		private DBString popisRadku;
		private DBString typ2;
		private DBBool systemovy;
		private DBBool opakovatelny;
		private DBGuid eKodyOrgZarazeni_id;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		private DBString kodOrgZarazeni;
		#endregion

		#region properties
		/// <summary>
		/// These attribute values feed the column map that translates lambdas into SQL, so each
		/// must name a real HL or KOZ column.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id
		{
			get { return id; }
			set { id = value; }
		}
		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion
		{
			get { return lastVersion; }
			set { lastVersion = value; }
		}
		[MDASQLSelectColumnMapping("HL.kodRadku")]
		public DBString KodRadku
		{
			get { return kodRadku; }
			set { kodRadku = value; }
		}
		/// <summary>
		/// No mapping attribute. The value comes from the computed urovenHierarchieLong column in
		/// GetSSWSQLSelectColumns.
		/// </summary>
		public DBString UrovenHierarchieLong
		{
			get { return urovenHierarchieLong; }
			set { urovenHierarchieLong = value; }
		}
		[MDASQLSelectColumnMapping("HL.urovenHierarchie")]
		public DBInt UrovenHierarchie
		{
			get { return urovenHierarchie; }
			set { urovenHierarchie = value; }
		}
		[MDASQLSelectColumnMapping("HL.popisRadku")]
		public DBString PopisRadku
		{
			get { return popisRadku; }
			set { popisRadku = value; }
		}
		[MDASQLSelectColumnMapping("HL.typ2")]
		public DBString Typ2
		{
			get { return typ2; }
			set { typ2 = value; }
		}
		[MDASQLSelectColumnMapping("HL.systemovy")]
		public DBBool Systemovy
		{
			get { return systemovy; }
			set { systemovy = value; }
		}
		[MDASQLSelectColumnMapping("HL.opakovatelny")]
		public DBBool Opakovatelny
		{
			get { return opakovatelny; }
			set { opakovatelny = value; }
		}
		[MDASQLSelectColumnMapping("HL.eKodyOrgZarazeni_id")]
		public DBGuid EKodyOrgZarazeni_id
		{
			get { return eKodyOrgZarazeni_id; }
			set { eKodyOrgZarazeni_id = value; }
		}
		[MDASQLSelectColumnMapping("HL.platnostOd")]
		public DBDateTime PlatnostOd
		{
			get { return platnostOd; }
			set { platnostOd = value; }
		}
		[MDASQLSelectColumnMapping("HL.platnostDo")]
		public DBDateTime PlatnostDo
		{
			get { return platnostDo; }
			set { platnostDo = value; }
		}
		/// <summary>
		/// Mapped to the joined KOZ table, so it is empty whenever the left join finds no match.
		/// </summary>
		[MDASQLSelectColumnMapping("KOZ.kodOrgZarazeni")]
		public DBString KodOrgZarazeni
		{
			get { return kodOrgZarazeni; }
			set { kodOrgZarazeni = value; }
		}
		#endregion
		#endregion
	}
}
