/*
 * Loads rows of the cZamestnanecLog table, left-joined to cZamestnanec for surname and first name,
 * into cZamestnanecLogAgendaP2O objects. Each static entry point creates a fresh instance, sets
 * its filters and calls LoadDataFromDataStore, then returns GetList. The filters can be additional
 * parameters, a raw where string, or a LINQ expression that is turned into SQL through the
 * MDASQLSelectColumnMapping attributes. Count and exists queries go through
 * CYVETODataCommunication under the same name as ProcedureName. The select list, FROM and JOIN
 * clauses, and ORDER BY reach the base class through overrides, and the nested
 * CYVETOWhereParamsDef builds a where clause from an id or from employee and first-login filters.
 */
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;

namespace CYVETO.MIVEZO
{
    /// <summary>
    /// One object per cZamestnanecLog row, with the joined cZamestnanec name columns; instances
    /// also carry the query settings (where, parameters, order-by) used while loading.
    /// </summary>
    [Serializable]
    public class cZamestnanecLogAgendaP2O : Base4P2O<cZamestnanecLogAgendaP2O, SmallBaseObject>
    {
        #region Vnitrni promenne
        #region for Create / Update / Delete saved vars

        /// <summary>
        /// The same literal is passed to GetResultRowCountFromDataStoreViaSelectCountParametr in
        /// GetRecordsCount, so renaming it here means changing it there too.
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                return "cZamestnanecLogAgenda";
            }
        }

        /// <summary>
        /// dohledá P2O v tabulce dle GUID a pokud existuje ve sešitu, přednostně nabíhá 
        /// na data ze sešitu. V tomto případě se hodnoty ze SQLu doplní na null <br />
        /// this not found in worksheet loads from db
        /// </summary>
        /// <param name="sId">ID uživatelského sezení</param>
        /// <param name="_addParams">Dictionary rozšířujícícho parametru pro SQL</param>
        /// <param name="_where">parametru pro podmínku na cílovou tabulku</param>
        /// <returns>list nalezených schodných p2o</returns>
        public static List<cZamestnanecLogAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null)
        {
            // Passing the string where directly selects the private overload that takes a string,
            // which then loads with LoadToListDefinitionEnum.All and no message texts.
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// dohledá P2O v tabulce dle GUID a pokud existuje ve sešitu, přednostně nabíhá 
        /// na data ze sešitu. V tomto případě se hodnoty ze SQLu doplní na null <br />
        /// this not found in worksheet loads from db
        /// </summary>
        /// <param name="sId">ID uživatelského sezení</param>
        /// <param name="_addParams">Dictionary rozšířujícícho parametru pro SQL</param>
        /// <param name="_where">parametru pro podmínku na cílovou tabulku</param>
        private static List<cZamestnanecLogAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // A new instance is used only as the query carrier; the returned list comes from its
            // GetList after the load.
            cZamestnanecLogAgendaP2O x = new cZamestnanecLogAgendaP2O();
            // A null dictionary simply adds no parameters; otherwise each entry is stored under
            // the enum member's name, e.g. AdditionalParamsEnum.cZamestnanec_id becomes key
            // "cZamestnanec_id".
            if (_addParams != null)
            {
                foreach (var _param in _addParams.Keys)
                {
                    x.SetAdditionalParam(_param, _addParams[_param]);
                }
            }
            // Parameters and Where are set before LoadDataFromDataStore so that the load call runs
            // with them already in place.
            x.Where = _where;

            // loadToListDefinition and the two texts are passed through unchanged; GetSingle and
            // GetSingleOrNull use them to ask for Single or SingleOrNull loading with their own
            // messages.
            x.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);
            return x.GetList();
        }

        /// <summary>
        /// dohledá P2O v tabulce dle GUID a pokud existuje ve sešitu, přednostně nabíhá 
        /// na data ze sešitu. V tomto případě se hodnoty ze SQLu doplní na null <br />
        /// this not found in worksheet loads from db
        /// </summary>
        /// <param name="sId">ID uživatelského sezení</param>
        /// <param name="_addParams">Dictionary rozšířujícícho parametru pro SQL</param>
        /// <param name="expression">Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression - where podminka</param>
        /// <returns>list nalezených schodných p2o</returns>
        public static List<cZamestnanecLogAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression = null)
        {
            // Sends the expression to the private overload that turns it into a where string
            // before loading.
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// dohledá P2O v tabulce dle GUID a pokud existuje ve sešitu, přednostně nabíhá 
        /// na data ze sešitu. V tomto případě se hodnoty ze SQLu doplní na null <br />
        /// this not found in worksheet loads from db
        /// </summary>
        /// <param name="sId">ID uživatelského sezení</param>
        /// <param name="_addParams">Dictionary rozšířujícícho parametru pro SQL</param>
        private static List<cZamestnanecLogAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping comes from the MDASQLSelectColumnMapping attributes on this class's
            // properties (e.g. Id to "HL.id"), so expression members become aliased SQL columns.
            Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(cZamestnanecLogAgendaP2O));
            string _where =
                CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

            // Once translated, the work continues in the string overload, so both public variants
            // share one load path.
            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

        }

        /// <summary>
        /// Stores the parameter under the enum member's name through the string-keyed overload;
        /// renaming an AdditionalParamsEnum member changes the key sent with the query.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string paramName = _param.ToString();
            SetAdditionalParam(paramName, _value);
        }

        /// <summary>
        /// Reads back using the same enum-name key that SetAdditionalParam uses.
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string paramName = _param.ToString();
            return GetAdditionalParam(paramName);
        }
        #endregion

        #region CYVETO where params and order by

        /// <summary>
        /// Uses a different route from getListFromDBStore: the where comes from the expression into
        /// whereFromExpression, plus the structured CYVETOWhereParams and an order-by dictionary,
        /// and no additional parameters are set.
        /// </summary>
        private static List<cZamestnanecLogAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null
            , Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression = null
            , Dictionary<SSWSQLSelectColumnNamesEnum,
            Base4P2O<cZamestnanecLogAgendaP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // sessionId must be set in the initializer because SetWhereStringFromExpressinTree on
            // the next lines reads this.sessionId when translating the expression.
            cZamestnanecLogAgendaP2O instance = new cZamestnanecLogAgendaP2O()
            {
                sessionId = sId,
                cyvetoOrderByColumns = orderByColumns
            };

            instance.SetWhereStringFromExpressinTree(expression);
            instance.CYVETOWhereParams = whereParams;

            // Always loads with LoadToListDefinitionEnum.All and no message texts, so it places no
            // single-row limit on the result.
            instance.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
            return instance.GetList();
        }

        /// <summary>
        /// return row count from dataStore
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression = null
            , Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // The where is built exactly as in the list overloads, so a count and a list load with
            // the same expression query the same rows.
            Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(cZamestnanecLogAgendaP2O));
            string _where =
                CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

            // Parameters are rekeyed from enum members to their names (e.g. prvniPrihlaseni to
            // "prvniPrihlaseni"); a null dictionary is passed on as null instead of being
            // converted.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                "cZamestnanecLogAgenda", sId, _where,
                CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // Exists is just a count compared with zero, so it pays the cost of a full SELECT
            // COUNT.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// return first object or null
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        public static cZamestnanecLogAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // SingleOrDefault returns null for an empty list and throws InvalidOperationException
            // if the list still holds more than one object.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// return first object or exception
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        public static cZamestnanecLogAgendaP2O GetSingle(DBGuid sId, Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws InvalidOperationException on an empty list or on one with several
            // objects, so a caller always gets exactly one object or an exception.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single
                , textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Member names, not numeric values, are what reach the data layer, through ToString in
        /// SetAdditionalParam and GetRecordsCount.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None        
            ,orderby
            ,join
            ,cZamestnanec_id
            ,prvniPrihlaseni

        }

        #endregion
        
        #endregion
        
        

        /// <summary>
        /// Returns false; this class never switches that option on.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false for the accounting-year option, so no year-based switch is turned on for
        /// this query.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        /// <summary>
        /// Returns false, so this class does not ask for DISTINCT.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        #region CYVETO where params and order by

        /// <summary>
        /// Member names match the ColumnName values in GetSSWSQLSelectColumns and become ORDER BY
        /// keys through ToString in GetOrderByString; None is filtered out there.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None
            ,id
            ,lastVersion
            ,cZamestnanec_id
            ,prvniPrihlaseni
            ,posledniAktivita
            ,ip
            ,domena
            ,nazevPocitace
            ,casOdhlaseni
            ,korekce
            ,poznamka
            ,omluvenyPozdniPrichod
			,prijmeni
			,jmeno
            
        }

        /// <summary>
        /// Structured filter that builds its SQL text in GetComposedWhere; only Id, CZamestnanec_id
        /// and PrvniPrihlaseni are taken into account.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Both filters start as a null DBGuid so that GetComposedWhere sees them as unset
            /// through IsNull.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                this.CZamestnanec_id = (DBGuid)null;
                this.PrvniPrihlaseni = (DBGuid)null;
            }

            private string cZamestnanec_id_expression
            {
                get { return "HL.[cZamestnanec_id]=@cZamestnanec_id"; }
            }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CZamestnanec_id { get; set; }

            private string prvniPrihlaseni_expression
            {
                get { return "HL.[prvniPrihlaseni]=@prvniPrihlaseni"; }
            }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid PrvniPrihlaseni { get; set; }

            private string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }

            public override string GetComposedWhere()
            {
                string where = null;

                if (!this.Id.IsNull)
                {
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + this.Id.ToString() + "'");
                }
                else
                {
                    if (!this.CZamestnanec_id.IsNull)
                    {
                        where = addWhereParamToWhere(where, this.cZamestnanec_id_expression, "@cZamestnanec_id", "'" + this.CZamestnanec_id.ToString() + "'");
                    }
                    if (!this.PrvniPrihlaseni.IsNull)
                    {
                        where = addWhereParamToWhere(where, this.prvniPrihlaseni_expression, "@prvniPrihlaseni", "'" + this.PrvniPrihlaseni.ToString() + "'");
                    }
                }

                return where;
            }
        }

        /// <summary>
        /// Read directly by GetOrderByString, so leaving it null yields no ORDER BY and does not
        /// create an empty dictionary.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, Base4P2O<cZamestnanecLogAgendaP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		/// <summary>
		/// The getter creates an empty CYVETOWhereParamsDef on first read and casts the inherited
		/// field, so a value of a different type stored there makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (this.cyvetoWhereParams == null)
                    this.cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)this.cyvetoWhereParams;
            }
            set
            {
                this.cyvetoWhereParams = value;
            }
        }

        /// <summary>
        /// Lazy getter: reading the property creates and keeps an empty dictionary, which
        /// GetOrderByString then treats as having no sort columns.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, Base4P2O<cZamestnanecLogAgendaP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (this.cyvetoOrderByColumns == null)
                    this.cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, Base4P2O<cZamestnanecLogAgendaP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum>();
                return this.cyvetoOrderByColumns;
            }
            set
            {
                this.cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Stores the translated where on the instance as well as returning it, using
        /// this.sessionId, so the session must be set before the call.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cZamestnanecLogAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(cZamestnanecLogAgendaP2O));
            this.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, columnMapping);
            return this.whereFromExpression;
        }

        /// <summary>
        /// Example: {prijmeni: Ascending, None: Descending} is filtered to {"prijmeni": "asc"}
        /// before getOrderByString builds the clause; values other than Ascending or Descending are
        /// passed on as their enum names.
        /// </summary>
        protected override string GetOrderByString()
        {
            string orderByString = null;
            if (this.cyvetoOrderByColumns != null)
                orderByString = getOrderByString(
                    this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));        
            return orderByString;
        }

        /// <summary>
        /// Fourteen columns: twelve from the log table (HL) and prijmeni and jmeno from the joined
        /// employee table (ZA); ColumnName must match SSWSQLSelectColumnNamesEnum for ordering to
        /// work.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>() {
                new SSWSQLSelectColumnDetails() { ColumnName = "id",ColumnExpression="HL.[id]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion",ColumnExpression="HL.[lastVersion]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "cZamestnanec_id",ColumnExpression="HL.[cZamestnanec_id]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "prvniPrihlaseni",ColumnExpression="HL.[prvniPrihlaseni]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "posledniAktivita",ColumnExpression="HL.[posledniAktivita]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "ip",ColumnExpression="HL.[ip]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "domena",ColumnExpression="HL.[domena]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "nazevPocitace",ColumnExpression="HL.[nazevPocitace]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "casOdhlaseni",ColumnExpression="HL.[casOdhlaseni]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "korekce",ColumnExpression="HL.[korekce]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "poznamka",ColumnExpression="HL.[poznamka]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "omluvenyPozdniPrichod",ColumnExpression="HL.[omluvenyPozdniPrichod]"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "prijmeni",ColumnExpression="ZA.prijmeni"}
                ,new SSWSQLSelectColumnDetails() { ColumnName = "jmeno",ColumnExpression="ZA.jmeno"}
            };
        }

        /// <summary>
        /// A LEFT JOIN keeps log rows that have no matching cZamestnanec, and for those rows
        /// prijmeni and jmeno come back as SQL NULL.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "cZamestnanecLog", Alias = "HL" },
                JoinsDetails = {
								{"ZA",
									new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
									{
										IsLeftJoin = true
										, TableName = "cZamestnanec"
										, Alias = "ZA"
										, Conditions = "HL.cZamestnanec_id = ZA.id"
									}

								}
							}
            };
        }

        /// <summary>
        /// Returns null, so apart from the caller's filters this class adds no fixed condition.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        /// <summary>
        /// These mapping attributes are what GetMDASQLSelectColumnMapping reads to translate
        /// expression members into column references.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.cZamestnanec_id")]
        public DBGuid CZamestnanec_id
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.prvniPrihlaseni")]
        public DBDateTime PrvniPrihlaseni
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.posledniAktivita")]
        public DBDateTime PosledniAktivita
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.ip")]
        public DBString Ip
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.domena")]
        public DBString Domena
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.nazevPocitace")]
        public DBString NazevPocitace
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.casOdhlaseni")]
        public DBDateTime CasOdhlaseni
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.korekce")]
        public DBDecimal Korekce
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.poznamka")]
        public DBString Poznamka
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("HL.omluvenyPozdniPrichod")]
        public DBBool OmluvenyPozdniPrichod
        {
            get;
            set;
        }
		/// <summary>
		/// Mapped to the ZA alias, so it only has a value through the LEFT JOIN defined in
		/// GetSSWSQLFromAndJoins.
		/// </summary>
		[MDASQLSelectColumnMapping("ZA.prijmeni")]
        public DBString Prijmeni
        {
            get;
            set;
        }
		[MDASQLSelectColumnMapping("ZA.jmeno")]
        public DBString Jmeno
        {
            get;
            set;
        }

        #endregion

    }
}
