/*
 * Reads rows of isp_eRidiciDokumentace (alias HL) joined to reservation, balance-reservation,
 * project, chapter, project-type, financial-place and hash tables, and returns them as instances
 * of this class. Each static helper creates a fresh instance and fills it with query input:
 * additional parameters, a WHERE string translated from a lambda, or typed where parameters plus
 * ordering. It then calls the inherited LoadDataFromDataStore and returns GetList. The query shape
 * comes from the overrides for select columns, FROM and joins, and order-by. Their aliases, the
 * column enum names and the property mapping attributes must stay in step. Counting reuses the
 * procedure name through a separate count call instead of loading rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;

using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data;
using LoadToListDefinitionEnum = CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Serves as both the row type the queries return and the carrier of one query. The static
    /// helpers configure a throwaway instance, load through it and hand back its list.
    /// </summary>
    [Serializable]
    public class _eRidiciDokumentaceHledaniDat31IAEP2O : Base4P2O<_eRidiciDokumentaceHledaniDat31IAEP2O, SmallBaseObject>
    {
        /// <summary>
        /// Typed filters that GetComposedWhere turns into one SQL WHERE string; a filter left null
        /// adds no condition.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            [System.ComponentModel.DefaultValue(null)]
            public DBString ZpravaTyp { get; set; }
            /// <summary>
            /// Keeps rows whose financial-place code KFM.kod passes the scalar function for the
            /// given message type. The filter depends on the KFM join, which in turn needs the KFMS
            /// join.
            /// </summary>
            private string zpravaTyp_expression {get { return "dbo.fnc_IsIAEZpravaOdberatelFinancniMisto(@zpravaTyp, KFM.kod) = 1"; } }

            [System.ComponentModel.DefaultValue(null)]
            public DBBool ExistujeRidiciDokument { get; set; }
            /// <summary>
            /// A row passes when the project type's statniRozpocet is not 'A', or when the same
            /// project has a later document (higher poradi) that is unapproved and whose type code
            /// is neither EA8 nor EP8. KTP is a left join, so a project without a type gives NULL,
            /// the first test is not true, and only the EXISTS part decides. Literal quotes here
            /// are written doubled, as in the DHN join condition; new literals should keep that
            /// form.
            /// </summary>
            private string existujeRidiciDokument_expression {get{ return "(KTP.statniRozpocet != ''A'' or EXISTS(select * from isp_eRidiciDokumentace as RD inner join isp_eKodyTypuProjektu as KT on (RD.eKodyTypuProjektu_id = KT.id) where RD.eProjekt_id = HL.eProjekt_id and RD.poradi > HL.poradi and RD.datumSchvaleni is null and (KT.kodTypProjektu != ''EA8'' and KT.kodTypProjektu != ''EP8'')))"; } }

            [System.ComponentModel.DefaultValue(null)]
            public DBBool AktualniRok { get; set; }
            /// <summary>
            /// Keeps only documents whose year equals the year the database function returns for
            /// the project's chapter; AktualniRok = false skips this test.
            /// </summary>
            private string aktualniRok_expression {get { return "@aktualniRok = 0 or HL.rok = dbo.fnc__eGetRokKapitola(PR.eKodyKapitola_id)"; } }

            [System.ComponentModel.DefaultValue(null)]
            public DBString Stav { get; set; }
            /// <summary>
            /// Tests the reservation row (RDR), not the document. A document therefore keeps only
            /// those reservation rows, and their RDBR rows, whose state matches.
            /// </summary>
            private string stav_expression {get { return "RDR.stav = @stav"; } }

            private string id_expression {get { return "HL.[id] = @id"; } }

            public CYVETOWhereParamsDef():base()
            {
                // Each filter starts as a null DB value, so IsNull is true and GetComposedWhere
                // skips it until a caller assigns a value. Casting a null string is how the null
                // DBString or DBBool is produced.
                ZpravaTyp = (DBString)(string) null;                
                ExistujeRidiciDokument = (DBBool)(string) null;
                AktualniRok = (DBBool)(string) null;
                Stav = (DBString)(string) null;
            }

            /// <summary>
            /// Passes each set filter to the inherited addWhereParamToWhere with its expression,
            /// placeholder name and value already written as an SQL literal. The growing string is
            /// fed back in on every call. When no filter is set, the result stays null.
            /// </summary>
            public override string GetComposedWhere()
            {
                string composedWhere = null;

                // Id, inherited from the base parameter class, takes priority. When it is set,
                // only the HL.[id] condition is built and every other filter is ignored, even if
                // assigned.
                if (Id.IsNull == false)
                {
                    // The Id text is wrapped in single quotes so it forms a string literal
                    // compared with HL.[id].
                    composedWhere = addWhereParamToWhere(composedWhere, id_expression, "@id", "'" + Id.ToString() + "'");
                }
                else
                {
                    if (ZpravaTyp.IsNull == false)
                        composedWhere = addWhereParamToWhere(composedWhere, zpravaTyp_expression, "@zpravaTyp", "'" + ZpravaTyp.ToString().Replace("'", "''") + "'");

                    if (ExistujeRidiciDokument.IsNull == false)
                        composedWhere = addWhereParamToWhere(composedWhere, existujeRidiciDokument_expression, "@existujeRidiciDokument", ((bool)ExistujeRidiciDokument.IsTrue) == true ? "1" : "0");

                    if (AktualniRok.IsNull == false)
                        composedWhere = addWhereParamToWhere(composedWhere, aktualniRok_expression, "@aktualniRok", ((bool)AktualniRok.IsTrue) == true ? "1" : "0");

                    if (Stav.IsNull == false)
                        composedWhere = addWhereParamToWhere(composedWhere, stav_expression, "@stav", "'" + Stav.ToString().Replace("'", "''") + "'");
                }

                return composedWhere;
            }
        }

        /// <summary>
        /// Name of the server procedure used for loading. GetRecordsCount repeats the same literal,
        /// so renaming it means changing both places.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eRidiciDokumentaceHledaniDat31IAE"; }
        }

        /// <summary>
        /// Output column names. Each member except None names one entry in GetSSWSQLSelectColumns.
        /// The members also serve as ordering keys, where GetOrderByString drops None.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            cisloJednaci,
            datumSchvaleni,
            datumUlozeni,
            podminky,
            poradi,
            poskytovatel,
            rok,
            rozhodnutiHodnoceni,
            schvalil,
            schvalilFunkce,
            typRD,
            typRDNazev,
            vypracovalUtvar,
            vypracoval,
            vypracovalEmail,
            vypracovalTelefon,
            platnyProVyhodnoceni,
            typFinancovani,
            tiskPodminky,
            cStredisko_id,
            eKodyPoskytovatel_id,
            eKodyTypuProjektu_id,
            eProjekt_id,
            hashbyteCol,
            eRidiciDokumentaceRezervace_id,
            rezervaceCisloEkis,
            radekCisloEkis,
            cisloEDS,
            kodKapitola,
            cRSPKodyFinancniMisto_kod
        }

        /// <summary>
        /// Loads with a raw SQL WHERE string, passed on without translation, in load mode
        /// Undefined.
        /// </summary>
        public static List<_eRidiciDokumentaceHledaniDat31IAEP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, Object> _addParams = null,
            string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where, LoadToListDefinitionEnum.Undefined);
        }

        /// <summary>
        /// The shared loader every list and single-record helper ends in. A new empty instance
        /// carries the additional parameters, the WHERE text, the load mode and the two message
        /// texts into LoadDataFromDataStore, and its GetList result is returned.
        /// </summary>
        private static List<_eRidiciDokumentaceHledaniDat31IAEP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, Object> _addParams = null,
            string _where = null,
            LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.Undefined,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            _eRidiciDokumentaceHledaniDat31IAEP2O tmpClass = new _eRidiciDokumentaceHledaniDat31IAEP2O();
            
            // parametry pro serverovou proceduru
            if (_addParams != null)
            {
                // Each key is stored under its enum name through SetAdditionalParam below.
                foreach (AdditionalParamsEnum _param in _addParams.Keys)
                    tmpClass.SetAdditionalParam(_param, _addParams[_param]);
            }
            
            tmpClass.Where = _where; // WHERE SQL přímo připojován k serverové proceduře

            tmpClass.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

            return tmpClass.GetList();
        }

        /// <summary>
        /// Accepts a lambda over this class's properties instead of SQL text and delegates to the
        /// translating overload.
        /// </summary>
        public static List<_eRidiciDokumentaceHledaniDat31IAEP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, Object> _addParams = null,
            Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// Translates the lambda with the property-to-SQL mapping read from this type. A condition
        /// on Poradi, for example, refers to HL.poradi per its attribute. The resulting SQL text
        /// then goes to the string overload with the same load mode and messages.
        /// </summary>
        private static List<_eRidiciDokumentaceHledaniDat31IAEP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, Object> _addParams = null,
            Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null,
            LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.Undefined,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> tmpDicSQLMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat31IAEP2O));
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, tmpDicSQLMapping);

            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Stores the value under the enum member's name; AdditionalParamsEnum.stav, for example,
        /// is stored as "stav". Renaming a member therefore changes the key the base receives.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
        {
            string param = _param.ToString(); // převod enum na string

            base.SetAdditionalParam(param, _value);
        }

        /// <summary>
        /// Uses the same name conversion, so it reads back what SetAdditionalParam stored.
        /// </summary>
        public Object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string param = _param.ToString(); // převod enum na string

            return base.GetAdditionalParam(param);
        }

        /// <summary>
        /// Names of extra parameters. The first four share names with the placeholders in
        /// CYVETOWhereParamsDef, while orderby and join have no counterpart there.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            zpravaTyp,
            existujeRidiciDokument,
            aktualniRok,
            stav,
            orderby,
            join
        }

        // Využití nové metody pro Načítání dat do objektu serverovou procedurou, která umožňuje předat strukturované informace

        private static List<_eRidiciDokumentaceHledaniDat31IAEP2O> GetListFromDBStoreNew(DBGuid sId,
            CYVETOWhereParamsDef whereParams = null,
            Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null,
             Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null            
            )
        {
            // Unlike getListFromDBStore, this path sets the session, the ordering, the expression
            // WHERE and the typed where parameters directly on the instance. It uses no additional
            // parameters or raw WHERE string.
            _eRidiciDokumentaceHledaniDat31IAEP2O tmpClass = new _eRidiciDokumentaceHledaniDat31IAEP2O();

            // The session must be set first, because SetWhereStringFromExpressinTree reads
            // this.sessionId while translating.
            tmpClass.sessionId = sId;

            // Aby se připravil string u orderByColumns
            tmpClass.cyvetoOrderByColumns = orderByColumns;

            tmpClass.SetWhereStringFromExpressinTree(expression);
            tmpClass.CYVETOWhereParams = whereParams; // Jako Where CYVETO parametry

            // Loads in mode Undefined with no message texts. A null whereParams becomes an empty
            // definition on the next read of the CYVETOWhereParams getter. A null orderByColumns
            // leaves the field null, so GetOrderByString returns null.
            tmpClass.LoadDataFromDataStore(sId, LoadToListDefinitionEnum.Undefined, null, null);

            return tmpClass.GetList();
        }

        /// <summary>
        /// Hides the base property with the derived type, backed by the inherited cyvetoWhereParams
        /// field. The getter creates an empty definition on first read, so callers can assign
        /// single filters without constructing one. The stored object must be a
        /// CYVETOWhereParamsDef, or the cast throws InvalidCastException.
        /// </summary>
        public new CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef(); //default hodnota nutně musí být CYVETO hodnota prázdná

                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        // Počet záznamů odpovídajících výrazu
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, Object> parameters = null)
        {   
            // Translates the lambda the same way as the list loaders, then asks the count helper
            // for the number of rows under the same procedure name. Additional parameters have
            // their enum keys turned into names, and a null dictionary is passed on as null.
            Dictionary<string, string> tmpDicSQLMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat31IAEP2O));
            string whereSQLString = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, tmpDicSQLMapping);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eRidiciDokumentaceHledaniDat31IAE", sId, 
                  whereSQLString
                , CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }
        
        // Jednoduchý Exist
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null)
        {
            // Any positive count means true. The full count still runs; it does not stop at the
            // first row.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eRidiciDokumentaceHledaniDat31IAEP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {   
            // Loads in FirstOrDefaultOnly mode; SingleOrDefault then returns null for an empty
            // list and throws InvalidOperationException if the list holds more than one object.
            // Only the too-many text is passed; there is none for the empty case.
            return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.FirstOrDefaultOnly, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eRidiciDokumentaceHledaniDat31IAEP2O GetSingle(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Loads in OnlyOneRecordAndException mode with both texts. Single then throws
            // InvalidOperationException on an empty or multi-item list, so the caller never
            // receives null.
            return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.OnlyOneRecordAndException, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// This override and the next two return false.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// Stays null unless assigned. GetOrderByString reads this field rather than the property,
        /// so merely reading CYVETOOrderByColumns turns null into an empty dictionary.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Created lazily so callers can add keys directly, such as
        /// CYVETOOrderByColumns[SSWSQLSelectColumnNamesEnum.rok] = direction. Being a dictionary,
        /// it allows each column at most once.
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
    
        // metoda pro napojení výrazů pro filtrování dat, které nemohou být dané v where parametrech
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression)
        {
            // Uses the type's property mapping and the instance's sessionId, which must already be
            // set. The result is stored in the inherited whereFromExpression field and also
            // returned.
            Dictionary<string, string> tmpDicSQLMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat31IAEP2O));

            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, tmpDicSQLMapping);

            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string resultStr = null;

            // Drops the None key and converts the rest to their names, which equal the ColumnName
            // values of the select list. For example, {rok: d1, None: d2} becomes {"rok": d1}
            // before getOrderByString formats it.
            if (cyvetoOrderByColumns != null)
                resultStr = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));

            return resultStr;
        }


        /// <summary>
        /// Lists the output columns in the order of SSWSQLSelectColumnNamesEnum, each named by the
        /// enum member's text. The HL entries use bracketed column names. The last six read from
        /// RDR, RDBR, PR, KK and KFM, so they depend on those joins. Two entries set a ColumnAlias
        /// equal to their name.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>() { 
            
                new SSWSQLSelectColumnDetails() {
                    // Adding a column needs a new enum member and an entry here. Filtering on it
                    // by lambda also needs a property with a matching mapping attribute below.
                    ColumnName = SSWSQLSelectColumnNamesEnum.id.ToString(),                    
                    ColumnExpression = "HL.[id]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.lastVersion.ToString(),                    
                    ColumnExpression = "HL.[lastVersion]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.cisloJednaci.ToString(),                    
                    ColumnExpression = "HL.[cisloJednaci]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.datumSchvaleni.ToString(),                    
                    ColumnExpression = "HL.[datumSchvaleni]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.datumUlozeni.ToString(),                    
                    ColumnExpression = "HL.[datumUlozeni]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.podminky.ToString(),                    
                    ColumnExpression = "HL.[podminky]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.poradi.ToString(),                    
                    ColumnExpression = "HL.[poradi]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.poskytovatel.ToString(),                    
                    ColumnExpression = "HL.[poskytovatel]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.rok.ToString(),                    
                    ColumnExpression = "HL.[rok]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.rozhodnutiHodnoceni.ToString(),                    
                    ColumnExpression = "HL.[rozhodnutiHodnoceni]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.schvalil.ToString(),                    
                    ColumnExpression = "HL.[schvalil]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.schvalilFunkce.ToString(),                    
                    ColumnExpression = "HL.[schvalilFunkce]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.typRD.ToString(),                    
                    ColumnExpression = "HL.[typRD]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.typRDNazev.ToString(),                    
                    ColumnExpression = "HL.[typRDNazev]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.vypracovalUtvar.ToString(),                    
                    ColumnExpression = "HL.[vypracovalUtvar]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.vypracoval.ToString(),                    
                    ColumnExpression = "HL.[vypracoval]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.vypracovalEmail.ToString(),                    
                    ColumnExpression = "HL.[vypracovalEmail]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.vypracovalTelefon.ToString(),                    
                    ColumnExpression = "HL.[vypracovalTelefon]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.platnyProVyhodnoceni.ToString(),                    
                    ColumnExpression = "HL.[platnyProVyhodnoceni]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.typFinancovani.ToString(),                    
                    ColumnExpression = "HL.[typFinancovani]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.tiskPodminky.ToString(),                    
                    ColumnExpression = "HL.[tiskPodminky]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.cStredisko_id.ToString(),                    
                    ColumnExpression = "HL.[cStredisko_id]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.eKodyPoskytovatel_id.ToString(),                    
                    ColumnExpression = "HL.[eKodyPoskytovatel_id]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.eKodyTypuProjektu_id.ToString(),                    
                    ColumnExpression = "HL.[eKodyTypuProjektu_id]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.eProjekt_id.ToString(),                    
                    ColumnExpression = "HL.[eProjekt_id]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.hashbyteCol.ToString(),                    
                    ColumnExpression = "HL.[hashbyteCol]"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.eRidiciDokumentaceRezervace_id.ToString(),
                    ColumnAlias = "eRidiciDokumentaceRezervace_id",
                    ColumnExpression = "RDR.id"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.rezervaceCisloEkis.ToString(),                    
                    ColumnExpression = "RDR.rezervaceCisloEkis"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.radekCisloEkis.ToString(),                    
                    ColumnExpression = "RDBR.radekCisloEkis"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.cisloEDS.ToString(),                    
                    ColumnExpression = "PR.cisloEDS"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.kodKapitola.ToString(),                    
                    ColumnExpression = "KK.kodKapitola"
                    }, 
                new SSWSQLSelectColumnDetails() {
                    ColumnName = SSWSQLSelectColumnNamesEnum.cRSPKodyFinancniMisto_kod.ToString(),
                    ColumnAlias = "cRSPKodyFinancniMisto_kod",
                    ColumnExpression = "KFM.kod"
                    }
            }; 
        }

        /// <summary>
        /// Main table isp_eRidiciDokumentace as HL. RDR joins on HL and RDBR on RDR; PR joins on
        /// HL, with KK and KTP on PR. KFMS joins on HL's cStredisko_id, KFM on KFMS, and DHN on HL.
        /// Each dictionary key equals the alias that the select columns and filters use, so
        /// dropping a join breaks every expression naming its alias.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // With IsLeftJoin false, a row exists only when each such join finds a match. A
            // document lacking a reservation, a balance reservation or a financial-place row is
            // therefore absent. A document with several matches appears once per combination. KTP
            // and DHN are left joins and leave their columns null when nothing matches.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eRidiciDokumentace", Alias = "HL" },
               
                JoinsDetails = 
                    {
                        {"RDR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eRidiciDokumentaceRezervace", Alias = "RDR", Conditions = "HL.id = RDR.eRidiciDokumentace_id"}},
                        {"RDBR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eRidiciDokumentaceBilanceRezervace", Alias = "RDBR", Conditions = "RDR.id = RDBR.eRidiciDokumentaceRezervace_id"}},
                        {"PR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eProjekt", Alias = "PR", Conditions = "HL.eProjekt_id = PR.id"}},
                        {"KK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyKapitola", Alias = "KK", Conditions = "(PR.eKodyKapitola_id = KK.id)"}},
                        {"KTP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyTypuProjektu", Alias = "KTP", Conditions = "PR.eKodyTypuProjektu_id = KTP.id"}},
                        {"KFMS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyFinancniMistoStredisko", Alias = "KFMS", Conditions = "HL.cStredisko_id = KFMS.cStredisko_id"}},
                        {"KFM", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "cRSPKodyFinancniMisto", Alias = "KFM", Conditions = "KFMS.cRSPKodyFinancniMisto_id = KFM.id"}},
                        {"DHN", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cIAEDataHash", Alias = "DHN", Conditions = "DHN.objektRadekID = HL.id and DHN.objekt = ''RezervaceUkonceni''"}}    
                    }
            };
        }

        /// <summary>
        /// Returns null, adding no fixed condition of its own.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }
        
        #region Definice vlastností sloupců odpovídajících procedurám + mapping pro LoadToList

        /// <summary>
        /// Each attribute names the SQL expression a lambda condition on the property is translated
        /// to. It mirrors the select column of the same name, written without brackets.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.cisloJednaci")]
        public DBString CisloJednaci { get; set; }

        [MDASQLSelectColumnMapping("HL.datumSchvaleni")]
        public DBDateTime DatumSchvaleni { get; set; }

        [MDASQLSelectColumnMapping("HL.datumUlozeni")]
        public DBDateTime DatumUlozeni { get; set; }

        [MDASQLSelectColumnMapping("HL.podminky")]
        public DBString Podminky { get; set; }

        [MDASQLSelectColumnMapping("HL.poradi")]
        public DBInt Poradi { get; set; }

        [MDASQLSelectColumnMapping("HL.poskytovatel")]
        public DBString Poskytovatel { get; set; }

        [MDASQLSelectColumnMapping("HL.rok")]
        public DBInt Rok { get; set; }

        [MDASQLSelectColumnMapping("HL.rozhodnutiHodnoceni")]
        public DBString RozhodnutiHodnoceni { get; set; }

        [MDASQLSelectColumnMapping("HL.schvalil")]
        public DBString Schvalil { get; set; }

        [MDASQLSelectColumnMapping("HL.schvalilFunkce")]
        public DBString SchvalilFunkce { get; set; }

        [MDASQLSelectColumnMapping("HL.typRD")]
        public DBString TypRD { get; set; }

        [MDASQLSelectColumnMapping("HL.typRDNazev")]
        public DBString TypRDNazev { get; set; }

        [MDASQLSelectColumnMapping("HL.vypracovalUtvar")]
        public DBString VypracovalUtvar { get; set; }

        [MDASQLSelectColumnMapping("HL.vypracoval")]
        public DBString Vypracoval { get; set; }

        [MDASQLSelectColumnMapping("HL.vypracovalEmail")]
        public DBString VypracovalEmail { get; set; }

        [MDASQLSelectColumnMapping("HL.vypracovalTelefon")]
        public DBString VypracovalTelefon { get; set; }

        [MDASQLSelectColumnMapping("HL.platnyProVyhodnoceni")]
        public DBBool PlatnyProVyhodnoceni { get; set; }

        [MDASQLSelectColumnMapping("HL.typFinancovani")]
        public DBString TypFinancovani { get; set; }

        [MDASQLSelectColumnMapping("HL.tiskPodminky")]
        public DBBool TiskPodminky { get; set; }

        [MDASQLSelectColumnMapping("HL.cStredisko_id")]
        public DBGuid CStredisko_id { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
        public DBGuid EKodyPoskytovatel_id { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id")]
        public DBGuid EKodyTypuProjektu_id { get; set; }

        [MDASQLSelectColumnMapping("HL.eProjekt_id")]
        public DBGuid EProjekt_id { get; set; }

        [MDASQLSelectColumnMapping("HL.hashbyteCol")]
        public byte[] HashbyteCol { get; set; }

        /// <summary>
        /// From here on the properties come from joined tables and share the join dependencies of
        /// their select columns.
        /// </summary>
        [MDASQLSelectColumnMapping("RDR.id")]
        public DBGuid ERidiciDokumentaceRezervace_id { get; set; }

        [MDASQLSelectColumnMapping("RDR.rezervaceCisloEkis")]
        public DBString RezervaceCisloEkis { get; set; }

        [MDASQLSelectColumnMapping("RDBR.radekCisloEkis")]
        public DBString RadekCisloEkis { get; set; }

        [MDASQLSelectColumnMapping("PR.cisloEDS")]
        public DBString CisloEDS { get; set; }

        [MDASQLSelectColumnMapping("KK.kodKapitola")]
        public DBString KodKapitola { get; set; }

        /// <summary>
        /// The property name differs from the expression KFM.kod. The matching select column gives
        /// the explicit alias cRSPKodyFinancniMisto_kod.
        /// </summary>
        [MDASQLSelectColumnMapping("KFM.kod")]
        public DBString CRSPKodyFinancniMisto_kod { get; set; }

        #endregion

    }
}
