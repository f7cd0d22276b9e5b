/*
 * Loads rows of a report timer table, joined to its data source and report definition tables, into
 * typed objects, and offers filtered, counted and single-row queries over them. Each static query
 * creates a throwaway instance, fills in its session, parameters and where text, calls the
 * inherited LoadDataFromDataStore and returns that instance's GetList result. A filter is either a
 * raw SQL where string or a LINQ expression; an expression is first turned into SQL with the
 * column mapping attributes on the properties. The select columns, the FROM table with its two
 * left joins, the ordering and the typed where parameters reach the base class through overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// One type serves both as a row and as the query holder: the static methods create an instance
    /// only to carry where, parameters and session into the load, and then return the rows it
    /// produced. The SQL in the MDASQLSelectColumnMapping attributes uses the aliases HL, RDDZ and
    /// RDRD, which must stay the same as the aliases declared in GetSSWSQLFromAndJoins.
    /// </summary>
    [Serializable]
    public class cRDTimerAgendaP2O
        : Base4P2O<cRDTimerAgendaP2O, SmallBaseObject>
    {
        #region fields
        /// <summary>
        /// Each field backs the property of the same name (first letter upper case) and holds one
        /// selected column value per row; DBGuid values report a database null through IsNull,
        /// which GetComposedWhere relies on.
        /// </summary>
        private DBGuid id;
        private DBInt lastVersion;
        private DBGuid cRDDatovyZdroj_id;
        private DBGuid cRDReportDefinition_id;
        private DBGuid cUzivatel_id;
        private DBString typCasovani;
        private DBDateTime casSpusteni;
        private DBDateTime pevneDatum;
        private DBInt tydne;
        private DBInt mesicne;
        private DBInt denVMesici;
        private DBInt konecPocet;
        private DBDateTime konecDatum;
        private DBString filtr;
        private DBString formatSestavy;
        private DBString mailSubject;
        private DBDateTime nasledujiciOdeslani;
        private DBDateTime posledniOdeslani;
        private DBInt pocetOdeslani;
        private DBDateTime zacatek;
        private DBString rozsahOpakovani;
        private DBBool zipovat;
        private DBString filtrCesky;
        private DBString mailBody;
        private DBString nazev;
        private DBString popis;
        private DBBool podepsatSestavu;
        private DBGuid cUzivatel_id_vlastnik;
        private DBBool casoveRazitko;
        /// <summary>
        /// These three fields have no column of their own in cRDTimer; they are filled from
        /// computed expressions written both in their attributes and in GetSSWSQLSelectColumns.
        /// </summary>
        private DBDateTime nasledujiciOdeslaniLong;
        private DBString casSpusteniTime;
        private DBString vychozi;
        #endregion

        #region atributy!
        [MDASQLSelectColumnMapping(@"HL.id")]
        public DBGuid Id
        {
            get { return id; }
            set { id = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return lastVersion; }
            set { lastVersion = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.cRDDatovyZdroj_id")]
        public DBGuid CRDDatovyZdroj_id
        {
            get { return cRDDatovyZdroj_id; }
            set { cRDDatovyZdroj_id = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.cRDReportDefinition_id")]
        public DBGuid CRDReportDefinition_id
        {
            get { return cRDReportDefinition_id; }
            set { cRDReportDefinition_id = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.cUzivatel_id")]
        public DBGuid CUzivatel_id
        {
            get { return cUzivatel_id; }
            set { cUzivatel_id = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.typCasovani")]
        public DBString TypCasovani
        {
            get { return typCasovani; }
            set { typCasovani = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.casSpusteni")]
        public DBDateTime CasSpusteni
        {
            get { return casSpusteni; }
            set { casSpusteni = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.pevneDatum")]
        public DBDateTime PevneDatum
        {
            get { return pevneDatum; }
            set { pevneDatum = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.tydne")]
        public DBInt Tydne
        {
            get { return tydne; }
            set { tydne = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.mesicne")]
        public DBInt Mesicne
        {
            get { return mesicne; }
            set { mesicne = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.denVMesici")]
        public DBInt DenVMesici
        {
            get { return denVMesici; }
            set { denVMesici = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.konecPocet")]
        public DBInt KonecPocet
        {
            get { return konecPocet; }
            set { konecPocet = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.konecDatum")]
        public DBDateTime KonecDatum
        {
            get { return konecDatum; }
            set { konecDatum = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.filtr")]
        public DBString Filtr
        {
            get { return filtr; }
            set { filtr = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.formatSestavy")]
        public DBString FormatSestavy
        {
            get { return formatSestavy; }
            set { formatSestavy = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.mailSubject")]
        public DBString MailSubject
        {
            get { return mailSubject; }
            set { mailSubject = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.nasledujiciOdeslani")]
        public DBDateTime NasledujiciOdeslani
        {
            get { return nasledujiciOdeslani; }
            set { nasledujiciOdeslani = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.posledniOdeslani")]
        public DBDateTime PosledniOdeslani
        {
            get { return posledniOdeslani; }
            set { posledniOdeslani = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.pocetOdeslani")]
        public DBInt PocetOdeslani
        {
            get { return pocetOdeslani; }
            set { pocetOdeslani = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.zacatek")]
        public DBDateTime Zacatek
        {
            get { return zacatek; }
            set { zacatek = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.rozsahOpakovani")]
        public DBString RozsahOpakovani
        {
            get { return rozsahOpakovani; }
            set { rozsahOpakovani = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.zipovat")]
        public DBBool Zipovat
        {
            get { return zipovat; }
            set { zipovat = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.filtrCesky")]
        public DBString FiltrCesky
        {
            get { return filtrCesky; }
            set { filtrCesky = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.mailBody")]
        public DBString MailBody
        {
            get { return mailBody; }
            set { mailBody = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.nazev")]
        public DBString Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.popis")]
        public DBString Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.podepsatSestavu")]
        public DBBool PodepsatSestavu
        {
            get { return podepsatSestavu; }
            set { podepsatSestavu = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.cUzivatel_id_vlastnik")]
        public DBGuid CUzivatel_id_vlastnik
        {
            get { return cUzivatel_id_vlastnik; }
            set { cUzivatel_id_vlastnik = value; }
        }

        [MDASQLSelectColumnMapping(@"HL.casoveRazitko")]
        public DBBool CasoveRazitko
        {
            get { return casoveRazitko; }
            set { casoveRazitko = value; }
        }

        /// <summary>
        /// Gives nasledujiciOdeslani only when it is earlier than 9999-12-31, otherwise NULL, so a
        /// row whose next send holds that far date reads as null here while NasledujiciOdeslani
        /// still has the raw value. The same expression text is repeated in GetSSWSQLSelectColumns,
        /// and the two copies must stay identical.
        /// </summary>
        [MDASQLSelectColumnMapping(@"(case when HL.nasledujiciOdeslani < ''9999-12-31'' then HL.nasledujiciOdeslani else NULL end)")]
        public DBDateTime NasledujiciOdeslaniLong
        {
            get { return nasledujiciOdeslaniLong; }
            set { nasledujiciOdeslaniLong = value; }
        }

        /// <summary>
        /// SQL Server convert style 108 keeps only the time of day as hh:mi:ss; a start at five
        /// past seven in the morning gives the text 07:05:00.
        /// </summary>
        [MDASQLSelectColumnMapping(@"convert(varchar, HL.[casSpusteni], 108)")]
        public DBString CasSpusteniTime
        {
            get { return casSpusteniTime; }
            set { casSpusteniTime = value; }
        }

        /// <summary>
        /// Takes the joined data source's nazev when the timer points at a data source, otherwise
        /// the joined report definition's jmeno. Both joins are left joins, so a timer whose
        /// cRDDatovyZdroj_id is set but has no matching RDDZ row gets null here.
        /// </summary>
        [MDASQLSelectColumnMapping(@"(case when HL.cRDDatovyZdroj_id is not null then RDDZ.nazev else RDRD.jmeno end)")]
        public DBString Vychozi
        {
            get { return vychozi; }
            set { vychozi = value; }
        }
        #endregion

        #region CYVETO konstruktory

        #region CYVETO GetObjectListFromDBStore

        /// <summary>
        /// Returned to the base class as the procedure name; GetRecordsCount passes the same
        /// "cRDTimerAgenda" text as its table name, so renaming one means renaming both.
        /// </summary>
        protected override string ProcedureName { get { return @"cRDTimerAgenda"; } }

        /// <summary>
        /// Raw-string entry point: loads the rows matching _where, an SQL fragment written over the
        /// HL, RDDZ and RDRD aliases, in the All list mode.
        /// </summary>
        public static List<cRDTimerAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        /// <summary>
        /// Shared worker behind every list load. A new instance carries this call's parameters and
        /// where text. Additional parameters are copied in by enum name before the where is set and
        /// the load runs. The two message texts go to the load unchanged and are used by the Single
        /// and SingleOrNull callers.
        /// </summary>
        private static List<cRDTimerAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            //vytvorim si datovy kontejner jako kopii objektu
            cRDTimerAgendaP2O temp = new cRDTimerAgendaP2O();

            //pokud existuji nejake dodatecne parametry, tak je dosadim
            if (_addParams != null) foreach (AdditionalParamsEnum k in _addParams.Keys) temp.SetAdditionalParam(k, _addParams[k]);

            //a conditions
            temp.Where = _where;

            //a s datovym drzakem nactu data do seznamu
            temp.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            // The result comes from GetList on the holder instance after the load; the holder
            // itself is not handed back.
            return temp.GetList();
        }

        /// <summary>
        /// Expression entry point: the predicate is converted to SQL text and then loaded through
        /// the raw-string path in the All mode.
        /// </summary>
        public static List<cRDTimerAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cRDTimerAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        /// <summary>
        /// Turns the LINQ predicate into an SQL where string with
        /// CYVETOExpressionVisitorForLoadToList. It uses the column mapping gathered for this type,
        /// so a property such as Nazev resolves to its mapped expression HL.nazev. It then
        /// delegates to the string overload with all other arguments unchanged.
        /// </summary>
        private static List<cRDTimerAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cRDTimerAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> mdaSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(cRDTimerAgendaP2O));
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Both helpers key the additional parameter by the enum member's name and forward to the
        /// string-keyed overloads; for example, AdditionalParamsEnum.orderby becomes the key
        /// "orderby".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value) { string param = _param.ToString(); SetAdditionalParam(param, _value); }
        public object GetAdditionalParam(AdditionalParamsEnum _param) { string param = _param.ToString(); return GetAdditionalParam(param); }

        #region parametry pro CYVETO constructor
        /// <summary>
        /// This path uses the typed where parameters and ordering instead of _addParams and a raw
        /// where string. The expression-based where is stored separately from CYVETOWhereParams,
        /// and both are set before the load.
        /// </summary>
        private static List<cRDTimerAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cRDTimerAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            cRDTimerAgendaP2O newObjectP2O = new cRDTimerAgendaP2O();
            // sessionId must be assigned before SetWhereStringFromExpressinTree runs, because that
            // method converts the expression with the instance's sessionId.
            newObjectP2O.sessionId = sId;
            newObjectP2O.cyvetoOrderByColumns = orderByColumns;
            //define where
            newObjectP2O.SetWhereStringFromExpressinTree(expression);
            // Assigning null is allowed: on the next read, the CYVETOWhereParams getter builds a
            // default CYVETOWhereParamsDef with both ids null.
            newObjectP2O.CYVETOWhereParams = whereParams;
            //and load data from database
            newObjectP2O.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
            return newObjectP2O.GetList();
        }

        /// <summary>
        /// Counts rows without loading them. It converts the expression the same way the list path
        /// does and turns the enum-keyed parameters into a string-keyed dictionary; a null
        /// dictionary stays null. It then asks CYVETODataCommunication for the count, passing only
        /// the name in tableName, the session, the converted where and the parameters.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDTimerAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> mdaSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(cRDTimerAgendaP2O));
            string conditions = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
            string tableName = @"cRDTimerAgenda";
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(tableName, sId, conditions, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True only when GetRecordsCount returns one or more; a count of 0 gives false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDTimerAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads in SingleOrNull mode and then applies SingleOrDefault to the list, so an empty
        /// result returns null. LINQ's SingleOrDefault throws InvalidOperationException if the list
        /// still holds more than one item. The message text for several rows is forwarded to the
        /// load.
        /// </summary>
        public static cRDTimerAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cRDTimerAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Loads in Single mode and ends with LINQ Single, which throws InvalidOperationException
        /// when the list is empty or holds more than one row; both message texts are forwarded to
        /// the load.
        /// </summary>
        public static cRDTimerAgendaP2O GetSingle(DBGuid sId, Expression<Func<cRDTimerAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }

        #endregion

        #endregion CYVETO GetObjectListFromDBStore

        #region CYVETO constructor parametrs

        #region CYVETO Where

        /// <summary>
        /// This override and GetCYVETOUseSelectDistinct below both return a constant false,
        /// regardless of any where or parameter set on the instance.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// Typed filter carried by CYVETOWhereParams. Besides its own two ids it reads the
        /// inherited Id, which takes priority over both in GetComposedWhere.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            #region fields
            private DBGuid cRDDatovyZdroj_id;
            private DBGuid cRDReportDefinition_id;
            #endregion

            /// <summary>
            /// Starts both ids as database nulls, made by casting a null string to DBGuid, so
            /// GetComposedWhere adds no condition for them until a caller sets them.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                CRDDatovyZdroj_id = (DBGuid)(String)null;
                CRDReportDefinition_id = (DBGuid)(String)null;
            }

            #region properties with expressions
            [DefaultValue((string)null)]
            public DBGuid CRDDatovyZdroj_id
            {
                get { return cRDDatovyZdroj_id; }
                set { cRDDatovyZdroj_id = value; }
            }
            private string cRDDatovyZdroj_id_expression { get { return "HL.cRDDatovyZdroj_id = @cRDDatovyZdroj_id"; } }

            [DefaultValue((string)null)]
            public DBGuid CRDReportDefinition_id
            {
                get { return cRDReportDefinition_id; }
                set { cRDReportDefinition_id = value; }
            }
            private string cRDReportDefinition_id_expression { get { return "HL.cRDReportDefinition_id = @cRDReportDefinition_id"; } }
            /// <summary>
            /// Id itself comes from SSWSQLWhereParamsBase; this template is used only when Id is
            /// not null.
            /// </summary>
            private string id_expression { get { return "HL.[id] = @id"; } }
            #endregion

            /// <summary>
            /// Builds the where text from the ids that are set. When Id is set it becomes the only
            /// condition, and both other ids are ignored even if set. Otherwise each non-null id
            /// adds its template, its placeholder and the id text in single quotes through
            /// addWhereParamToWhere. Example: Id null, CRDDatovyZdroj_id set and
            /// CRDReportDefinition_id null gives one data source condition; with nothing set, where
            /// stays null.
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;
                if (!Id.IsNull)
                {
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                }
                else
                {
                    if (!CRDDatovyZdroj_id.IsNull)
                        where = addWhereParamToWhere(where, cRDDatovyZdroj_id_expression, "@cRDDatovyZdroj_id", "'" + CRDDatovyZdroj_id.ToString() + "'");
                    if (!CRDReportDefinition_id.IsNull)
                        where = addWhereParamToWhere(where, cRDReportDefinition_id_expression, "@cRDReportDefinition_id", "'" + CRDReportDefinition_id.ToString() + "'");
                }

                return where;
            }
        }

        #endregion

        #region enum additional params (pokud obsahuje Where, Select atd.)
        /// <summary>
        /// Keys for SetAdditionalParam, GetAdditionalParam and the GetRecordsCount parameters. Only
        /// the member name reaches the data layer, so renaming a member changes the parameter key.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            cRDDatovyZdroj_id,
            cRDReportDefinition_id,
            orderby,
            join,
        }
        #endregion

        #region CYVETO column list
        /// <summary>
        /// Member names double as the ColumnName and ColumnAlias values in GetSSWSQLSelectColumns
        /// and are emitted through ToString as order-by column names, so they must match those
        /// strings exactly. None is dropped by GetOrderByString.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            cRDDatovyZdroj_id,
            cRDReportDefinition_id,
            cUzivatel_id,
            typCasovani,
            casSpusteni,
            pevneDatum,
            tydne,
            mesicne,
            denVMesici,
            konecPocet,
            konecDatum,
            filtr,
            formatSestavy,
            mailSubject,
            nasledujiciOdeslani,
            posledniOdeslani,
            pocetOdeslani,
            zacatek,
            rozsahOpakovani,
            zipovat,
            filtrCesky,
            mailBody,
            nazev,
            popis,
            podepsatSestavu,
            cUzivatel_id_vlastnik,
            casoveRazitko,
            nasledujiciOdeslaniLong,
            casSpusteniTime,
            vychozi,
        }
        #endregion

        #endregion

        #region my object's methods

        /// <summary>
        /// GetOrderByString reads this field directly: while it stays null no order-by text is
        /// produced. Reading the CYVETOOrderByColumns property replaces null with an empty
        /// dictionary.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Creates a default where-parameter object on first read and casts the inherited
        /// cyvetoWhereParams field to this type's CYVETOWhereParamsDef.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get { if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); return (CYVETOWhereParamsDef)cyvetoWhereParams; }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// The getter never returns null, so callers can add entries directly, such as a Descending
        /// entry for SSWSQLSelectColumnNamesEnum.nazev.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Converts the expression using the instance's sessionId and stores the SQL in the
        /// inherited whereFromExpression field as well as returning it; sessionId must be assigned
        /// beforehand.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cRDTimerAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> mdaSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(cRDTimerAgendaP2O));
            whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaSQLSelectColumnMapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Maps each direction to SQL: Ascending becomes "asc", Descending becomes "desc", and any
        /// other value becomes its enum name. Example: entries nazev Descending, None Ascending and
        /// zacatek Ascending yield the keys "nazev" with "desc" and "zacatek" with "asc" for
        /// getOrderByString. A null field returns null.
        /// </summary>
        protected override string GetOrderByString()
        {
            string retVal = null;
            if (cyvetoOrderByColumns != null)
                retVal = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => ((v.Value == CYVETOOrderByAscDescEnum.Ascending) ? "asc" : ((v.Value == CYVETOOrderByAscDescEnum.Descending) ? "desc" : v.Value.ToString()))));
            return retVal;
        }

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Select list handed to the base class. The plain columns are given by ColumnName with
            // a bracketed HL column. The last three computed ones are given by ColumnAlias, with
            // an expression that must match the attribute on the property of the same name.
            // vychozi needs the RDDZ and RDRD joins from GetSSWSQLFromAndJoins.
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cRDDatovyZdroj_id", ColumnExpression = "HL.[cRDDatovyZdroj_id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cRDReportDefinition_id", ColumnExpression = "HL.[cRDReportDefinition_id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cUzivatel_id", ColumnExpression = "HL.[cUzivatel_id]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "typCasovani", ColumnExpression = "HL.[typCasovani]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "casSpusteni", ColumnExpression = "HL.[casSpusteni]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "pevneDatum", ColumnExpression = "HL.[pevneDatum]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "tydne", ColumnExpression = "HL.[tydne]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "mesicne", ColumnExpression = "HL.[mesicne]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "denVMesici", ColumnExpression = "HL.[denVMesici]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "konecPocet", ColumnExpression = "HL.[konecPocet]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "konecDatum", ColumnExpression = "HL.[konecDatum]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "filtr", ColumnExpression = "HL.[filtr]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "formatSestavy", ColumnExpression = "HL.[formatSestavy]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "mailSubject", ColumnExpression = "HL.[mailSubject]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "nasledujiciOdeslani", ColumnExpression = "HL.[nasledujiciOdeslani]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "posledniOdeslani", ColumnExpression = "HL.[posledniOdeslani]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "pocetOdeslani", ColumnExpression = "HL.[pocetOdeslani]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "zacatek", ColumnExpression = "HL.[zacatek]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "rozsahOpakovani", ColumnExpression = "HL.[rozsahOpakovani]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "zipovat", ColumnExpression = "HL.[zipovat]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "filtrCesky", ColumnExpression = "HL.[filtrCesky]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "mailBody", ColumnExpression = "HL.[mailBody]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "popis", ColumnExpression = "HL.[popis]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "podepsatSestavu", ColumnExpression = "HL.[podepsatSestavu]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cUzivatel_id_vlastnik", ColumnExpression = "HL.[cUzivatel_id_vlastnik]" },
                new SSWSQLSelectColumnDetails() { ColumnName = "casoveRazitko", ColumnExpression = "HL.[casoveRazitko]" },

                new SSWSQLSelectColumnDetails() { ColumnAlias = "nasledujiciOdeslaniLong", ColumnExpression = "(case when HL.nasledujiciOdeslani < ''9999-12-31'' then HL.nasledujiciOdeslani else NULL end)" },
                new SSWSQLSelectColumnDetails() { ColumnAlias = "casSpusteniTime", ColumnExpression = "convert(varchar, HL.[casSpusteni], 108)" },
                new SSWSQLSelectColumnDetails() { ColumnAlias = "vychozi", ColumnExpression = "(case when HL.cRDDatovyZdroj_id is not null then RDDZ.nazev else RDRD.jmeno end)" },
            };
        }


        /// <summary>
        /// Reads cRDTimer under the alias HL and left-joins the data source and report definition
        /// tables on their id columns, each keyed by its alias. The left joins keep timers that
        /// point at neither table; for such a row the joined columns are null, vychozi falls
        /// through to RDRD.jmeno, and that is null too.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "cRDTimer", Alias = "HL" },
                JoinsDetails = {
                        { "RDDZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cRDDatovyZdroj", Alias = "RDDZ", Conditions = "HL.cRDDatovyZdroj_id = RDDZ.id" } },
                        { "RDRD", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cRDReportDefinition", Alias = "RDRD", Conditions = "HL.cRDReportDefinition_id = RDRD.id" } },
                    }
            };
        }


        /// <summary>
        /// Vrátí where string, který bude VŽDY přidán do výsledného sql pro získání dat.
        /// </summary>
        /// <returns></returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Returns null on every call, so this type adds no fixed condition of its own.
            return null;
        }

        /// <summary>
        /// Overrides the base setting with a constant false for every instance.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }

        #endregion

        #endregion


    }
}
