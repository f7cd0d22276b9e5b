/*
 * Maps rows of the cSVTestProtokolDetail table, left-joined to test actions, protocols, action
 * definitions, agendas, reports and protocol parameters, onto objects of this class, and loads
 * them as lists, single rows or counts. Each static loader creates a fresh instance and moves its
 * inputs onto it: additional parameters, a WHERE text, or a lambda turned into SQL through the
 * MDASQLSelectColumnMapping attributes. It then calls the inherited LoadDataFromDataStore and
 * GetList. The select list and joins come from GetSSWSQLSelectColumns and GetSSWSQLFromAndJoins.
 * Ordering comes from the CYVETOOrderByColumns dictionary, and typed filters come from the nested
 * CYVETOWhereParamsDef through GetComposedWhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.AvisME.GlobalniCiselniky
{
    /// <summary>
    /// Each property carries the SQL expression it is read from; lambda filters are translated by
    /// looking these expressions up, so a property's mapping and its entry in
    /// GetSSWSQLSelectColumns describe the same column.
    /// </summary>
    [Serializable]
    public class cSVTestProtokolDetailAgendaP2O : Base4P2O<cSVTestProtokolDetailAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// id
        ///</summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        /// <summary>
        /// lastVersion
        ///</summary>
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        /// <summary>
        /// cSVTestProtokol_id
        ///</summary>
        [MDASQLSelectColumnMapping("HL.cSVTestProtokol_id")]
        public DBGuid CSVTestProtokol_id { get; set; }

        /// <summary>
        /// popisAkce
        ///</summary>
        [MDASQLSelectColumnMapping("HL.popisAkce")]
        public DBString PopisAkce { get; set; }

        /// <summary>
        /// poznamka
        ///</summary>
        [MDASQLSelectColumnMapping("HL.poznamka")]
        public DBString Poznamka { get; set; }

        /// <summary>
        /// vysledek
        ///</summary>
        [MDASQLSelectColumnMapping("HL.vysledek")]
        public DBBool Vysledek { get; set; }

        /// <summary>
        /// trvaniOd
        ///</summary>
        [MDASQLSelectColumnMapping("HL.trvaniOd")]
        public DBDateTime TrvaniOd { get; set; }

        /// <summary>
        /// trvaniDo
        ///</summary>
        [MDASQLSelectColumnMapping("HL.trvaniDo")]
        public DBDateTime TrvaniDo { get; set; }

        /// <summary>
        /// rozsahDat
        ///</summary>
        [MDASQLSelectColumnMapping("HL.rozsahDat")]
        public DBInt RozsahDat { get; set; }

        /// <summary>
        /// cSVTestAkce_id
        ///</summary>
        [MDASQLSelectColumnMapping("HL.cSVTestAkce_id")]
        public DBGuid CSVTestAkce_id { get; set; }

        /// <summary>
        /// hodnoceni
        ///</summary>
        [MDASQLSelectColumnMapping("HL.hodnoceni")]
        public DBInt Hodnoceni { get; set; }

        /// <summary>
        /// trvani
        ///</summary>
        [MDASQLSelectColumnMapping("HL.trvani")]
        public DBString Trvani { get; set; }

        /// <summary>
        /// cSVDefiniceTestAkce_id
        ///</summary>
        [MDASQLSelectColumnMapping("HL.cSVDefiniceTestAkce_id")]
        public DBGuid CSVDefiniceTestAkce_id { get; set; }

        /// <summary>
        /// vyberovaKriteria
        ///</summary>
        [MDASQLSelectColumnMapping("HL.vyberovaKriteria")]
        public DBString VyberovaKriteria { get; set; }

        /// <summary>
        /// typ
        ///</summary>
        [MDASQLSelectColumnMapping("(case when SVAA.[menuId] is not null then ''AS'' when SVAA.[methodName] is not null then ''AC'' when SS.[id] is not null then ''S'' when CA.[kodAgendy] is not null then ''A'' end)")]
        public DBString Typ { get; set; }

        /// <summary>
        /// kodAgendy
        ///</summary>
        [MDASQLSelectColumnMapping("CA.kodAgendy")]
        public DBString KodAgendy { get; set; }

        /// <summary>
        /// popisAgendy
        ///</summary>
        [MDASQLSelectColumnMapping("CA.popis")]
        public DBString PopisAgendy { get; set; }

        /// <summary>
        /// cisloSestavy
        ///</summary>
        [MDASQLSelectColumnMapping("SS.cisloSestavy")]
        public DBString CisloSestavy { get; set; }

        /// <summary>
        /// text
        ///</summary>
        [MDASQLSelectColumnMapping("SS.text")]
        public DBString Text { get; set; }

        /// <summary>
        /// nazevParametr
        ///</summary>
        [MDASQLSelectColumnMapping("SVPP.nazev")]
        public DBString NazevParametr { get; set; }

        /// <summary>
        /// hodnotyParametry
        ///</summary>
        [MDASQLSelectColumnMapping("SVPP.hodnotyParametry")]
        public DBString HodnotyParametry { get; set; }

        /// <summary>
        /// Stays null until a caller sets it or reads CYVETOOrderByColumns; GetOrderByString then
        /// returns null, so no ORDER BY is added.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Enum popisující, co je uloženo v Dictionary parameters při volání generických metod object.Load() a object.Update()
        ///</summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// Member names are turned into string keys with ToString in SetAdditionalParam,
            /// GetAdditionalParam and GetRecordsCount, so renaming a member changes the key sent
            /// with the load.
            /// </summary>
            None,
            orderby,
            join,
            cSVTestProtokol_id,
            cSVTestAkce_id,
            cSVDefiniceTestAkce_id
        }

        /// <summary>
        /// The same name is written as a literal in GetRecordsCount, so the count and the list
        /// loads only query the same source while both texts stay equal.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "cSVTestProtokolDetailAgenda"; }
        }

        /// <summary>
        /// Načte seznam objektů z databáze s možností zadání filtrovací podmínky
        ///</summary>
        public static List<cSVTestProtokolDetailAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Passes the raw WHERE text through unchanged, together with the All load mode, to the
            // private worker.
            return getListFromDBStore(sId, _addParams, _where);
        }


        /// <summary>
        /// Each call works on its own new instance, so parameters, WHERE text and load settings
        /// never carry over between calls. The optional texts are only handed on to
        /// LoadDataFromDataStore together with the load mode.
        /// </summary>
        private static List<cSVTestProtokolDetailAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            cSVTestProtokolDetailAgendaP2O temp = new cSVTestProtokolDetailAgendaP2O();
            // A null dictionary simply adds no parameters; each key is copied one by one through
            // the enum overload, so it is stored under its member name.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                {
                    temp.SetAdditionalParam(param, _addParams[param]);
                }
            }
            // Set after the parameters and before loading, because LoadDataFromDataStore runs with
            // whatever state the instance holds at that moment.
            temp.Where = _where;
            temp.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return temp.GetList();
        }
        /// <summary>
        /// Načte objektů z databáze s možností zadání filtrovací podmínky dané lambda parametrem
        ///</summary>
        public static List<cSVTestProtokolDetailAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression = null)
        {
            // Picks the lambda-based worker, which converts the expression into a WHERE text
            // before loading.
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        private static List<cSVTestProtokolDetailAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression = null,
                        SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping is read from the MDASQLSelectColumnMapping attributes of this class, so
            // a lambda on TrvaniOd becomes a condition on HL.trvaniOd.
            Dictionary<string, string> mdaColumMapping = GetMDASQLSelectColumnMapping(typeof(cSVTestProtokolDetailAgendaP2O));

            // The session id is passed to the visitor along with the mapping.
            string whereParamFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaColumMapping);

            // Hands the generated WHERE text to the string-based worker, so both public overloads
            // end in the same loading path.
            return getListFromDBStore(sId, _addParams, whereParamFromExpression, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// Umožňuje nastavit libovolný parametr, které se pak posílá do generických metod object.Load()/.Update()
        ///</summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum name becomes the key, e.g. AdditionalParamsEnum.cSVTestProtokol_id is
            // stored as "cSVTestProtokol_id".
            string param = _param.ToString();
            SetAdditionalParam(param, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            // Reads back by the same ToString key that SetAdditionalParam uses.
            string param = _param.ToString();
            return GetAdditionalParam(param);
        }

        /// <summary>
        /// Unlike the other loaders, this one filters through CYVETOWhereParamsDef and the
        /// expression, and also accepts ordering columns; it takes no additional parameters.
        /// </summary>
        private static List<cSVTestProtokolDetailAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null,
            Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            cSVTestProtokolDetailAgendaP2O temp = new cSVTestProtokolDetailAgendaP2O();
            // sessionId must be set before SetWhereStringFromExpressinTree, which reads it when
            // translating the expression; swapping the two lines would translate with a stale
            // session id.
            temp.sessionId = sId;
            // Assigned to the field directly rather than through CYVETOOrderByColumns, so a null
            // argument stays null and GetOrderByString adds no ordering.
            temp.cyvetoOrderByColumns = orderByColumns;
            temp.SetWhereStringFromExpressinTree(expression);
            temp.CYVETOWhereParams = whereParams;
            temp.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
            return temp.GetList();
        }

        /// <summary>
        /// Builds the WHERE text the same way as the lambda loader, but asks the data layer for a
        /// row count instead of loading rows.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> mdaColumMapping = GetMDASQLSelectColumnMapping(typeof(cSVTestProtokolDetailAgendaP2O));
            string whereParamFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaColumMapping);
            // Enum keys are converted to their names for the data provider; a null dictionary is
            // passed on as null rather than as an empty dictionary.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cSVTestProtokolDetailAgenda", sId,
                whereParamFromExpression,
                CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(
                    parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }
        /// <summary>
        /// True exactly when GetRecordsCount returns more than zero.
        /// </summary>
        public static Boolean ExistsRecords(DBGuid sId, Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads in SingleOrNull mode, then applies LINQ SingleOrDefault: an empty list gives null,
        /// one row gives that row, and a list with two or more rows makes SingleOrDefault throw
        /// InvalidOperationException.
        /// </summary>
        public static cSVTestProtokolDetailAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Only the message for the many-rows case is passed; the null-case message stays at
            // its default.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Loads in Single mode, then LINQ Single throws InvalidOperationException if the returned
        /// list is empty or holds more than one row.
        /// </summary>
        public static cSVTestProtokolDetailAgendaP2O GetSingle(DBGuid sId, Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }




        /// <summary>
        /// Together with the three overrides below, this fixes instance-independent settings for
        /// this class: false, false, false, and no fixed WHERE condition.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get
            {
                return false;
            }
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
        /// Created on first read, so callers can set filter fields without constructing the object
        /// first. The stored object is cast to CYVETOWhereParamsDef, so assigning another subtype
        /// to the backing field makes the getter throw InvalidCastException.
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
        /// Reading this property creates an empty dictionary, so after any read the field is no
        /// longer null and GetOrderByString always passes a dictionary on.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (this.cyvetoOrderByColumns == null)
                    this.cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return this.cyvetoOrderByColumns;
            }
            set
            {
                this.cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Stores the translated text in whereFromExpression and also returns it, so the caller can
        /// use the value or rely on the stored state.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cSVTestProtokolDetailAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> mdaColumMapping = GetMDASQLSelectColumnMapping(typeof(cSVTestProtokolDetailAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaColumMapping);
            return this.whereFromExpression;
        }

        /// <summary>
        /// Entries keyed None are dropped, and the remaining keys become column names. Ascending
        /// maps to asc and Descending to desc, and any other enum value is passed on by its name.
        /// Example: {None: Ascending, trvaniOd: Descending} becomes {"trvaniOd": "desc"} before
        /// getOrderByString builds the text.
        /// </summary>
        protected override string GetOrderByString()
        {
            string oby = null;
            if (this.cyvetoOrderByColumns != null)
                oby = this.getOrderByString(this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).
                    ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETOOrderByAscDescEnum.Ascending) ? "asc" : ((v.Value == CYVETOOrderByAscDescEnum.Descending) ? "desc" : v.Value.ToString())));
            return oby;
        }

        /// <summary>
        /// Names here are the text produced by SSWSQLSelectColumnNamesEnum members in
        /// GetOrderByString. Entry typ has only ColumnAlias because it is a computed expression;
        /// popisAgendy and nazevParametr carry both a name and an alias differing from their source
        /// column.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                       new SSWSQLSelectColumnDetails(){ColumnName = "id", ColumnExpression="HL.[id]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "lastVersion", ColumnExpression="HL.[lastVersion]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "cSVTestProtokol_id", ColumnExpression="HL.[cSVTestProtokol_id]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "popisAkce", ColumnExpression="HL.[popisAkce]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "poznamka", ColumnExpression="HL.[poznamka]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "vysledek", ColumnExpression="HL.[vysledek]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "trvaniOd", ColumnExpression="HL.[trvaniOd]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "trvaniDo", ColumnExpression="HL.[trvaniDo]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "rozsahDat", ColumnExpression="HL.[rozsahDat]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "cSVTestAkce_id", ColumnExpression="HL.[cSVTestAkce_id]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "hodnoceni", ColumnExpression="HL.[hodnoceni]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "trvani", ColumnExpression="HL.[trvani]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "cSVDefiniceTestAkce_id", ColumnExpression="HL.[cSVDefiniceTestAkce_id]"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "vyberovaKriteria", ColumnExpression="HL.[vyberovaKriteria]"},
                       new SSWSQLSelectColumnDetails(){ColumnAlias = "typ", ColumnExpression="(case when SVAA.[menuId] is not null then ''AS'' when SVAA.[methodName] is not null then ''AC'' when SS.[id] is not null then ''S'' when CA.[kodAgendy] is not null then ''A'' end)"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "kodAgendy", ColumnExpression="CA.kodAgendy"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "popisAgendy", ColumnAlias="popisAgendy",ColumnExpression="CA.popis"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "cisloSestavy", ColumnExpression="SS.cisloSestavy"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "text", ColumnExpression="SS.text"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "nazevParametr", ColumnAlias="nazevParametr",ColumnExpression="SVPP.nazev"},
                       new SSWSQLSelectColumnDetails(){ColumnName = "hodnotyParametry", ColumnExpression="SVPP.hodnotyParametry"}

            };
        }

        /// <summary>
        /// Every join is a LEFT JOIN, so each detail row is returned even without a linked action,
        /// definition or parameter. The missing side's columns are then NULL.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "cSVTestProtokolDetail", Alias = "HL" },
                JoinsDetails = { 
                        { "SVTA", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cSVTestAkce", Alias = "SVTA", Conditions = "HL.cSVTestAkce_id = SVTA.id"} },
                        { "SVTP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cSVTestProtokol", Alias = "SVTP", Conditions = "HL.cSVTestProtokol_id = SVTP.id"} },
                        { "SVDTA", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cSVDefiniceTestAkce", Alias = "SVDTA", Conditions = "HL.cSVDefiniceTestAkce_id =SVDTA.id"} },
                        { "CA", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cAgenda", Alias = "CA", Conditions = "SVDTA.cAgenda_id = CA.id"} },
                        { "SVAA", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cSVAgendaAkce", Alias = "SVAA", Conditions = "SVTA.cSVAgendaAkce_id = SVAA.id"} },
                        { "SS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cSestavySeznam", Alias = "SS", Conditions = "SVDTA.cSestavySeznam_id = SS.id"} },
                        { "SVPP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails( ){ IsLeftJoin = true, TableName = "cSVProtokolParametr", Alias = "SVPP", Conditions = "HL.id= SVPP.cSVTestProtokolDetail_id"} }
                }
            };
        }

        /// <summary>
        /// Returning null here means the class adds no fixed filter of its own.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        [Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Starts with all three typed filters unset, so GetComposedWhere skips each one until
            /// a caller assigns it.
            /// </summary>
            public CYVETOWhereParamsDef()
                : base()
            {
                this.CSVTestProtokol_id = null;
                this.CSVTestAkce_id = null;
                this.CSVDefiniceTestAkce_id = null;
            }

            /// <summary>
            /// Each expression uses a named placeholder that GetComposedWhere pairs with the quoted
            /// value when it calls addWhereParamToWhere.
            /// </summary>
            private string cSVTestProtokol_id_expression
            {
                get { return "HL.[cSVTestProtokol_id]=@cSVTestProtokol_id"; }
            }

            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CSVTestProtokol_id { get; set; }
            private string cSVTestAkce_id_expression
            {
                get { return "HL.[cSVTestAkce_id]=@cSVTestAkce_id"; }
            }

            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CSVTestAkce_id { get; set; }
            private string cSVDefiniceTestAkce_id_expression
            {
                get { return "HL.[cSVDefiniceTestAkce_id]=@cSVDefiniceTestAkce_id"; }
            }

            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CSVDefiniceTestAkce_id { get; set; }


            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }


            /// <summary>
            /// If Id is set, it is the only condition and the three other ids are ignored, even
            /// when assigned. Otherwise each set id adds its own condition in the order protocol,
            /// action, definition. If nothing is set, null is returned.
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;
                // Values are passed as quoted GUID text, e.g. an id prints as its GUID string
                // wrapped in single quotes for the @id placeholder.
                if (!Id.IsNull)
                {
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + @"'");
                }
                else
                {
                    if (!CSVTestProtokol_id.IsNull)
                    {
                        where = addWhereParamToWhere(where, cSVTestProtokol_id_expression, "@cSVTestProtokol_id", "'" + CSVTestProtokol_id.ToString() + @"'");
                    }
                    if (!CSVTestAkce_id.IsNull)
                    {
                        where = addWhereParamToWhere(where, cSVTestAkce_id_expression, "@cSVTestAkce_id", "'" + CSVTestAkce_id.ToString() + @"'");
                    }
                    if (!CSVDefiniceTestAkce_id.IsNull)
                    {
                        where = addWhereParamToWhere(where, cSVDefiniceTestAkce_id_expression, "@cSVDefiniceTestAkce_id", "'" + CSVDefiniceTestAkce_id.ToString() + @"'");
                    }
                }

                return where;
            }
        }

        /// <summary>
        /// Names must equal a ColumnName or ColumnAlias in GetSSWSQLSelectColumns, since
        /// GetOrderByString sends them to the ordering as plain text. None serves only as an empty
        /// key and is filtered out.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            cSVTestProtokol_id,
            popisAkce,
            poznamka,
            vysledek,
            trvaniOd,
            trvaniDo,
            rozsahDat,
            cSVTestAkce_id,
            hodnoceni,
            trvani,
            cSVDefiniceTestAkce_id,
            vyberovaKriteria,
            typ,
            kodAgendy,
            popisAgendy,
            cisloSestavy,
            text,
            nazevParametr,
            hodnotyParametry
        }

    }
}
