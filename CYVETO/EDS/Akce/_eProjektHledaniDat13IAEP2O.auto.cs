/*
 * Loads rows of a query over isp_eProjekt, joined to project-type, data-hash, chapter and
 * financial-place codes, into typed objects through the Base4P2O base class. The static entry
 * points each create a fresh instance, copy additional parameters and a where string onto it, call
 * LoadDataFromDataStore and return GetList. The where string is either given as raw SQL or built
 * from a LINQ predicate using the column mappings read from the MDASQLSelectColumnMapping
 * attributes on the properties. Overrides supply the column list, the FROM and JOIN definitions
 * and a fixed filter on the financial-place code. Record counts go through CYVETODataCommunication
 * directly, and the nested CYVETOWhereParamsDef composes an id filter and a visibility
 * declaration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;
namespace CYVETO.EDS.Akce
{
    [Serializable]
    public class _eProjektHledaniDat13IAEP2O : MileRio.Base4P2O<_eProjektHledaniDat13IAEP2O, MileRio.SmallBaseObject>
    {
        /// <summary>
        /// The same procedure name appears as a literal in GetRecordsCount, so a rename must change
        /// both places or counts and lists will query different procedures.
        /// </summary>
        protected override string ProcedureName { get { return "_eProjektHledaniDat13IAE"; } }

        /// <summary>
        /// Raw-SQL overload; records are loaded with the default AllRecordsOk definition and no
        /// custom messages.
        /// </summary>
        public static List<_eProjektHledaniDat13IAEP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where); 
        }

        /// <summary>
        /// Every list, single and single-or-null path ends here. The load definition and the two
        /// message texts are passed unchanged to LoadDataFromDataStore.
        /// </summary>
        private static List<_eProjektHledaniDat13IAEP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.AllRecordsOk, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eProjektHledaniDat13IAEP2O opObject = new _eProjektHledaniDat13IAEP2O();
            // A null dictionary skips the copy and an empty one copies nothing; each key is stored
            // under its enum member name.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum _k in _addParams.Keys)
                    opObject.SetAdditionalParam(_k, _addParams[_k]);
            }
            // Where is assigned even when null, replacing whatever the new instance held.
            opObject.Where = _where;
            // Parameters and Where must be set before this call, because the load runs on the
            // state prepared above; GetList is read only after it.
            opObject.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return opObject.GetList();
        }

        /// <summary>
        /// Because both public overloads have an optional third parameter of different types, a
        /// call with only sId, or with a bare null as the third argument, is ambiguous in C# and
        /// will not compile without a typed argument.
        /// </summary>
        public static List<_eProjektHledaniDat13IAEP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_eProjektHledaniDat13IAEP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.AllRecordsOk, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Mappings pair properties with SQL expressions, e.g. KodKapitola with
            // "KK.kodKapitola", so the predicate is translated against the joined aliases rather
            // than property names.
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat13IAEP2O));
            var strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mappings);

            return getListFromDBStore(sId, _addParams, strWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #region additional params

        /// <summary>
        /// Converts the enum to its member name before storing, e.g. AdditionalParamsEnum.join is
        /// stored under "join", so renaming an enum member changes the key.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            var paramToString = _param.ToString();
            base.SetAdditionalParam(paramToString, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            var paramToString = _param.ToString();
            return base.GetAdditionalParam(paramToString);
        }

        #endregion
        /// <summary>
        /// Sets sessionId before SetWhereStringFromExpressinTree, because that method passes
        /// sessionId to GetSQLWhere. This path does not set Where or any additional parameters.
        /// </summary>
        private static List<_eProjektHledaniDat13IAEP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            var opObject = new _eProjektHledaniDat13IAEP2O();
            opObject.sessionId = sId;
            opObject.cyvetoOrderByColumns = orderByColumns;
            opObject.SetWhereStringFromExpressinTree(expression);
            opObject.CYVETOWhereParams = whereParams;
            opObject.LoadDataFromDataStore(sId);

            return opObject.GetList();
        }

        /// <summary>
        /// Does not create an instance; a null parameter dictionary is passed on as null, otherwise
        /// enum keys are converted to their names, e.g. {join: x} becomes {"join": x}.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat13IAEP2O));
            var strWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mappings);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektHledaniDat13IAE", sId, strWhere, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True when the count is one or more; with a null predicate it counts every row the fixed
        /// condition and joins allow.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// SingleOrDefault returns null for an empty list and throws InvalidOperationException if
        /// the list holds more than one element.
        /// </summary>
        public static _eProjektHledaniDat13IAEP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Single throws InvalidOperationException when the list is empty or holds more than one
        /// element.
        /// </summary>
        public static _eProjektHledaniDat13IAEP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOnly, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        
        /// <summary>
        /// This and the next two overrides return false unconditionally for this query.
        /// </summary>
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
        /// The getter creates an empty CYVETOWhereParamsDef on first read, so it never returns
        /// null; the cast succeeds for any value assigned through this setter.
        /// </summary>
        public _eProjektHledaniDat13IAEP2O.CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new _eProjektHledaniDat13IAEP2O.CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// The getter creates an empty dictionary, but GetOrderByString reads the field, so null
        /// yields no ORDER BY string while an empty dictionary is still passed to getOrderByString.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Stores the translated predicate in whereFromExpression and returns it; sessionId must
        /// already be set because it is read here.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression)
        {
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat13IAEP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mappings);
            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string strOrderByString = null;
            // Entries keyed None are dropped and keys become column names, e.g. {kodKapitola: Asc,
            // None: Desc} becomes {"kodKapitola": Asc}.
            if (cyvetoOrderByColumns != null)
                strOrderByString = base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));

            return strOrderByString;
        }

        /// <summary>
        /// These attribute strings are what GetMDASQLSelectColumnMapping reads, so each must name
        /// an alias defined in GetSSWSQLFromAndJoins.
        /// </summary>
        [MDASQLSelectColumnMappingAttribute("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMappingAttribute("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMappingAttribute("HL.cisloEDS")]
        public DBString CisloEDS { get; set; }

        [MDASQLSelectColumnMappingAttribute("HL.eKodyTypuProjektu_id")]
        public DBGuid EKodyTypuProjektu_id { get; set; }

        [MDASQLSelectColumnMappingAttribute("KTP.kodTypProjektu")]
        public DBString KodTypProjektu { get; set; }

        [MDASQLSelectColumnMappingAttribute("KTP.statniRozpocet")]
        public DBString StatniRozpocet { get; set; }

        [MDASQLSelectColumnMappingAttribute("DHN.id")]
        public DBGuid CIAEDataHashAkceNeFinancovani_id { get; set; }

        [MDASQLSelectColumnMappingAttribute("KK.kodKapitola")]
        public DBString KodKapitola { get; set; }

        [MDASQLSelectColumnMappingAttribute("KFM.kod")]
        public DBString CRSPKodyFinancniMisto_kod { get; set; }

        #region seznam sloupcu


        /// <summary>
        /// Member names double as parameter keys through ToString.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
            nenastavovatViditelnost,
            cUzivatel_id_pouzeProViditelnost
        }

        /// <summary>
        /// Member names match the ColumnName strings in GetSSWSQLSelectColumns, e.g.
        /// cRSPKodyFinancniMisto_kod, since ordering passes the name through ToString.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            cisloEDS,
            eKodyTypuProjektu_id,
            kodTypProjektu,
            statniRozpocet,
            cIAEDataHashAkceNeFinancovani_id,
            kodKapitola,
            cRSPKodyFinancniMisto_kod,
        }

        /// <summary>
        /// HL columns are bracketed while joined columns are not; the two columns taken from DHN
        /// and KFM also carry an explicit alias equal to their name.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails() {ColumnName = "id", ColumnExpression="HL.[id]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "lastVersion", ColumnExpression="HL.[lastVersion]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "cisloEDS", ColumnExpression="HL.[cisloEDS]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "eKodyTypuProjektu_id", ColumnExpression="HL.[eKodyTypuProjektu_id]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "kodTypProjektu", ColumnExpression="KTP.kodTypProjektu"},
                new SSWSQLSelectColumnDetails() {ColumnName = "statniRozpocet", ColumnExpression="KTP.statniRozpocet"},
                new SSWSQLSelectColumnDetails() {ColumnName = "cIAEDataHashAkceNeFinancovani_id", ColumnAlias = "cIAEDataHashAkceNeFinancovani_id", ColumnExpression="DHN.id"},
                new SSWSQLSelectColumnDetails() {ColumnName = "kodKapitola", ColumnExpression="KK.kodKapitola"},
                new SSWSQLSelectColumnDetails() {ColumnName = "cRSPKodyFinancniMisto_kod", ColumnAlias = "cRSPKodyFinancniMisto_kod", ColumnExpression="KFM.kod"},
            };
        }


        /// <summary>
        /// HL, KTP, DHE, KK, KFMS and KFM are inner joins, so a project without a matching type,
        /// data-hash row for isp_eProjekt, chapter or financial place is left out. DHN and KKE are
        /// left joins, so CIAEDataHashAkceNeFinancovani_id may be null.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = {TableName = "isp_eProjekt", Alias = "HL"},
                JoinsDetails =
                {
                    {"KTP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = false, TableName = "isp_eKodyTypuProjektu", Alias="KTP", Conditions="HL.eKodyTypuProjektu_id = KTP.id"}},
                    {"DHE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = false, TableName = "cIAEDataHash", Alias="DHE", Conditions="DHE.objektRadekID = HL.id and DHE.objekt= ''isp_eProjekt''"}},
                    {"DHN", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = "cIAEDataHash", Alias="DHN", Conditions="HL.id = DHN.objektRadekID and DHN.objekt = ''AkceNeFinancovani''"}},
                    {"KK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = false, TableName = "isp_eKodyKapitola", Alias="KK", Conditions="HL.eKodyKapitola_id = KK.id"}},
                    {"KFMS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = false, TableName = "isp_eKodyFinancniMistoStredisko", Alias="KFMS", Conditions="HL.cStredisko_id = KFMS.cStredisko_id"}},
                    {"KFM", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = false, TableName = "cRSPKodyFinancniMisto", Alias="KFM", Conditions="KFMS.cRSPKodyFinancniMisto_id = KFM.id"}},
                    {"KKE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = "isp_eKodyKapitolaExt", Alias="KKE", Conditions="KK.id = KKE.eKodyKapitola_id"}}
                }
            };
        }

        public override string GetCYVETOFixedWhereCondition()
        {
            // Depends on the KFM alias from the joins above; only rows for which the function
            // returns 1 for the constant code and KFM.kod are kept.
            return "dbo.fnc_IsIAEZpravaOdberatelFinancniMisto(''ME13'', KFM.kod) = 1";
        }
        #endregion seznam sloupcu


        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
                : base()
            {
                // Visibility is set by default and no user id limits it.
                this.NenastavovatViditelnost = false;
                this.CUzivatel_id_pouzeProViditelnost = null;
            }

            [System.ComponentModel.DefaultValue(false)]
            public DBBool NenastavovatViditelnost { get; set; }
             
            string id_expression
            {
                // The @id placeholder is replaced with the quoted Id value by
                // addWhereParamToWhere.
                get { return @"HL.[id] = @id"; }
            }

            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CUzivatel_id_pouzeProViditelnost { get; set; }

            protected override string viditelnostColumnExpression
            {
                get
                {
                    // The same HL.cStredisko_id column links projects to KFMS in the joins.
                    return @"HL.[cStredisko_id]";
                }
            }

            public override string GetComposedWhere()
            {
                string res = null;
 
                // When Id is null the result stays null; otherwise the value is wrapped in single
                // quotes, e.g. a guid g becomes "'g'" substituted for @id.
                if (!this.Id.IsNull)
                    res = base.addWhereParamToWhere(res, id_expression, "@id", "'" + this.Id.ToString() + "'");

                return res;
            }

            public override string GetViditelnostDeclaration()
            {
                // Passes the constant "EDS" and the optional user id; with the default null no
                // user restricts visibility here.
                return base.getViditelnostDeclaration("EDS", CUzivatel_id_pouzeProViditelnost);
            }
        }         
    }
}
