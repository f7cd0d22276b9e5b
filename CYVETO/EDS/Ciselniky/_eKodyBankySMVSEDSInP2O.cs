/*
 * Loads rows of bank codes from the table isp_eKodyBanky (alias HL), always narrowed by the fixed
 * condition HL.[smvs] = 1. Each static lookup creates a fresh instance, turns an optional lambda
 * into a SQL WHERE string using the column map built from the property attributes, copies any
 * additional parameters onto the instance, and then calls LoadDataFromDataStore and GetList. The
 * select column list, the property attributes and SSWSQLSelectColumnNamesEnum all name the same
 * ten columns and have to change together. The nested CYVETOWhereParamsDef builds a further WHERE
 * fragment from an Id or a PomocneID value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// 2013.10.16 - urceny jen k vyberum pres ciselnikovou OP
	/// </summary>
	[Serializable]
	public class _eKodyBankySMVSEDSInP2O : Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>
	{
		#region Declarations

		/// <summary>
		/// A null value here means no ORDER BY. Only GetListFromDBStoreNew and the
		/// CYVETOOrderByColumns property fill it.
		/// </summary>
		private Dictionary<_eKodyBankySMVSEDSInP2O.SSWSQLSelectColumnNamesEnum, 
            Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// The same name is passed as a literal in GetRecordsCount, so a rename must change both
        /// places.
        /// </summary>
        protected override string ProcedureName { get { return "_eKodyBankySMVSEDSIn"; } }

        /// <summary>
        /// Each member's name, produced by ToString, is used as the parameter key. For example,
        /// orderby becomes "orderby".
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            pomocneID,
	        orderby,
	        join,
	        id
        }

        #endregion Declarations

        #region Methods

        public static List<_eKodyBankySMVSEDSInP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.Nothing);
        }

        /// <summary>
        /// Runs the actual load. Every key in _addParams is copied onto a new instance before the
        /// load, so a duplicate key cannot occur. A null dictionary simply skips that step. The two
        /// message texts pass through to LoadDataFromDataStore unchanged.
        /// </summary>
        private static List<_eKodyBankySMVSEDSInP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Nothing, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eKodyBankySMVSEDSInP2O _item = new _eKodyBankySMVSEDSInP2O();
            if (_addParams != null)
            {
                foreach (_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum item in _addParams.Keys)
                    _item.SetAdditionalParam(item, _addParams[item]);

            }
            _item.Where = _where;
            _item.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return _item.GetList();
        }

        public static List<_eKodyBankySMVSEDSInP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Nothing, null, null);
        }

        /// <summary>
        /// Bridges the lambda overloads to the string overload. A null expression is passed to
        /// GetSQLWhere as is, and the resulting string becomes the Where value.
        /// </summary>
        private static List<_eKodyBankySMVSEDSInP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Nothing, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> map = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSInP2O));
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, map);
            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Converts the enum to its name so that the base class stores it under a string key.
        /// GetAdditionalParam uses the same conversion to read it back.
        /// </summary>
        public void SetAdditionalParam(_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum _param, object _value)
        {
            string _param_name = _param.ToString();
            base.SetAdditionalParam(_param_name, _value);
        }

        public object GetAdditionalParam(_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum _param)
        {
            string _param_name = _param.ToString();
            return base.GetAdditionalParam(_param_name);
        }

        /// <summary>
        /// Sets sessionId before SetWhereStringFromExpressinTree on purpose, because that method
        /// reads this.sessionId while translating the expression. Order-by columns and where params
        /// are placed on the instance before LoadDataFromDataStore runs.
        /// </summary>
        private static List<_eKodyBankySMVSEDSInP2O> GetListFromDBStoreNew(DBGuid sId, _eKodyBankySMVSEDSInP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null, Dictionary<_eKodyBankySMVSEDSInP2O.SSWSQLSelectColumnNamesEnum, Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eKodyBankySMVSEDSInP2O _item = new _eKodyBankySMVSEDSInP2O();
            _item.sessionId = sId;
            _item.cyvetoOrderByColumns = orderByColumns;
            _item.SetWhereStringFromExpressinTree(expression);
            _item.CYVETOWhereParams = whereParams;
            _item.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.Nothing, null, null);

            return _item.GetList();
        }

        /// <summary>
        /// Vraci pocet zaznamu v datovem zdroji pro urcitou sessionu
        /// </summary>
        /// <param name="sId">Identifikace session</param>
        /// <returns>Pocet zaznamu</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Builds the WHERE clause the same way as the list loads. This lets a count and a list
            // for the same expression agree.
            Dictionary<string, string> map = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSInP2O));
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, map);
            // Parameter keys are reduced to enum names before they are passed on. A null
            // dictionary passes null rather than an empty one.
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankySMVSEDSIn", sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// Metoda pro pokus o nacteni alespon jednoho z aktualnich zaznamu
        /// </summary>
        /// <param name="sId">session Id</param>
        /// <param name="expression">Podminka, kterou jsou zaznamy filtrovany</param>
        /// <returns>Vraci True pokud existuji v DB zaznamy odpovidajici podmince.</returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Answers through a row count, so no rows are loaded only to test for existence.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eKodyBankySMVSEDSInP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Asks the store for at most one row. LINQ's SingleOrDefault then returns null for an
            // empty list and throws InvalidOperationException if more than one row comes back.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlySingleOrDefault, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eKodyBankySMVSEDSInP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression, Dictionary<_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws InvalidOperationException on an empty list or on more than one row.
            // Either case can also be reported earlier through the two message texts handed to the
            // load.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlySingle, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        public override bool UkladatPrimoPresSQL { get { return false; } }

        /// <summary>
        /// This and the distinct flag below are fixed to false for this type, so no caller can
        /// switch them on.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        #region Where parameters

        /// <summary>
        /// Creates the params object on first read, so callers can set values on it directly. The
        /// cast holds as long as the base field is only assigned through this property's setter.
        /// </summary>
        public _eKodyBankySMVSEDSInP2O.CYVETOWhereParamsDef CYVETOWhereParams { get { if (cyvetoWhereParams == null) cyvetoWhereParams = new _eKodyBankySMVSEDSInP2O.CYVETOWhereParamsDef(); return (_eKodyBankySMVSEDSInP2O.CYVETOWhereParamsDef)cyvetoWhereParams; } set { cyvetoWhereParams = value; } }

        #endregion Where parameters

        #region Orders by

        public Dictionary<_eKodyBankySMVSEDSInP2O.SSWSQLSelectColumnNamesEnum,
            Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // The getter creates the dictionary lazily. Reading CYVETOOrderByColumns on a
                // fresh object therefore leaves an empty dictionary behind, which still produces
                // no ORDER BY.
                if(cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<_eKodyBankySMVSEDSInP2O.SSWSQLSelectColumnNamesEnum, Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        #endregion orders

        #region Where

        /// <summary>
        /// Stores the translated expression in whereFromExpression and also returns it. An instance
        /// built without a session therefore translates with a default sessionId.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression)
        {
            Dictionary<string, string> map = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSInP2O));
            whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, map);
            return whereFromExpression;
        }

        #endregion Where

        #region Order By

        /// <summary>
        /// Returns null when the dictionary is null, empty, or holds only None keys. Otherwise each
        /// key and direction is turned into its name, for example {nazev: one direction} becomes
        /// the string key "nazev", before getOrderByString builds the clause.
        /// </summary>
        protected override string GetOrderByString()
        {
            string _orderBy = null;
            if (cyvetoOrderByColumns != null &&
                    cyvetoOrderByColumns.Where(p => !(p.Key == _eKodyBankySMVSEDSInP2O.SSWSQLSelectColumnNamesEnum.None)).Any())
            {
                _orderBy = getOrderByString(cyvetoOrderByColumns.ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));
            }
            return _orderBy;
        }

        #endregion Order By

        #region Select, From, Join

        /// <summary>
        /// A new list is built on every call. Each ColumnName matches a name in
        /// SSWSQLSelectColumnNamesEnum, and each expression reads from alias HL.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails(){ColumnName = "id", ColumnExpression = "HL.[id]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "kodBanky", ColumnExpression = "HL.[kodBanky]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "swift", ColumnExpression = "HL.[swift]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "nazev", ColumnExpression = "HL.[nazev]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "zkratka", ColumnExpression = "HL.[zkratka]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "cStat_id", ColumnExpression = "HL.[cStat_id]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "smvs", ColumnExpression = "HL.[smvs]"}
            };
        }

        /// <summary>
        /// Only the FROM part is filled in, with no joins. The alias HL must match the prefix used
        /// in the column expressions and in the fixed condition.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            SSWSQLFromAndJoinsDetails _ret = new SSWSQLFromAndJoinsDetails();

            _ret.FromDetails.TableName = "isp_eKodyBanky";
            _ret.FromDetails.Alias = "HL";

            return _ret;
        }

        /// <summary>
		/// Aplikuje napevno danou klauzuli do podminky
		/// </summary>
		/// <returns></returns>
		public override string GetCYVETOFixedWhereCondition()
		{
			// Applied to every query on this type, so rows with smvs other than 1 are never
			// returned.
			return "HL.[smvs] = 1";
		}

		#endregion Select, From, Join

		#endregion Methods

		#region Properties

		/// <summary>
		/// Each attribute gives the HL column that a property stands for when
		/// GetMDASQLSelectColumnMapping builds the map used to turn lambdas into SQL.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get; set; }
		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get; set; }
		[MDASQLSelectColumnMapping("HL.kodBanky")]
		public DBString KodBanky { get; set; }
		[MDASQLSelectColumnMapping("HL.swift")]
		public DBString Swift { get; set; }
		[MDASQLSelectColumnMapping("HL.nazev")]
		public DBString Nazev { get; set; }
		[MDASQLSelectColumnMapping("HL.zkratka")]
		public DBString Zkratka { get; set; }
		[MDASQLSelectColumnMapping("HL.platnostOd")]
		public DBDateTime PlatnostOd { get; set; }
		[MDASQLSelectColumnMapping("HL.platnostDo")]
		public DBDateTime PlatnostDo { get; set; }
		[MDASQLSelectColumnMapping("HL.cStat_id")]
		public DBGuid CStat_id { get; set; }
		[MDASQLSelectColumnMapping("HL.smvs")]
		public DBBool Smvs { get; set; }
		#endregion Properties

		#region Expression Extensions

		/// <summary>
		/// zda je zaznam aktualni
		/// </summary>
		/// <returns></returns>
		public bool CYVETOExpressionIsAktual()
		{
			// Every loaded record counts as current.
			return true;
		}

		#endregion Expression Extensions

		#region Nested classes

		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			#region where params

			#region PomocneID

			/// <summary>
			/// This fragment is applied when only PomocneID has a value.
			/// </summary>
			private string pomocneID_expression { get { return "HL.[smvs] = 1"; } }

			[System.ComponentModel.DefaultValue((string)null)]
			public DBGuid PomocneID { get; set; }

			#endregion PomocneID 

			#region Id

			private string id_expression { get { return "HL.[id] = @id"; } }

			#endregion Id

			#endregion where params


			public CYVETOWhereParamsDef()
			{
				// Starts PomocneID as a null DBGuid, so GetComposedWhere skips it unless a caller
				// sets a value.
				this.PomocneID = ((DBGuid)(string)null);
			}

			public override string GetComposedWhere()
			{
				string _whereTemp = null;

				#region where params
				if (!this.Id.IsNull)
				{
					_whereTemp = base.addWhereParamToWhere(_whereTemp, id_expression, "@id", "'" + this.Id.ToString() + "'");
				}
				else if (!this.PomocneID.IsNull)
				{
					_whereTemp = base.addWhereParamToWhere(_whereTemp, pomocneID_expression, "@pomocneID", "'" + this.PomocneID.ToString() + "'");
				}
				#endregion where params

				return _whereTemp;
			}

		}

		/// <summary>
		/// Ridici tabulka - slouzi k tomu, aby se v CYVETO podminkach daly pouzit nazvy polozek a ne fyzicke nazvy DB
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			/// <summary>
			/// None works as an empty placeholder. GetOrderByString does not treat a dictionary
			/// holding only this key as an ordering.
			/// </summary>
			None, 
            id, 
            lastVersion, 
            kodBanky, 
            swift, 
            nazev, 
            zkratka, 
            platnostOd, 
            platnostDo, 
            cStat_id, 
            smvs 
        }

        #endregion Nested classes
    }
}
