/*
 * Maps one row of the cPrekladAplikace store to an object and also resolves a session's language
 * to one of two supported values. The object holds Czech and English texts, project, module and
 * conversion-table links, an error flag and an error code. Loading copies row columns into private
 * fields through FillPropertiesFromDataRowAfterLoadMDA, and saving copies the fields back through
 * FillDataRowFromPropertiesBeforeSaveMDA. Public properties sit between callers and those fields
 * and check read and write rights by column name. Static helpers turn a lambda filter or raw where
 * text into a query for the given session and return lists, counts, an existence flag or a single
 * object.
 */
namespace CYVETO.MileRio {
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Data;

    /// <summary>
    /// Marked serializable so instances can go through the standard .NET serializers.
    /// </summary>
    [Serializable]
    public class cPrekladAplikace:SmallHistoricObject {
        /// <summary>
        /// Names the row ID and each mapped column; values of this enum are what
        /// SetPropertiesFromDataRow accepts to pick the columns a row fills.
        /// </summary>
        public enum Properties {
            ID,
            EnumIdentifikator,
            CProjekt_id,
            CModul_id,
            MdaObjektID,
            CPrevodniTabulka_id,
            ChybovaHlaska,
            CZ,
            EN,
            ErrorCode,
        }
        /// <summary>
        /// The only two results GetLanguageFormSessionID can return.
        /// </summary>
        public enum CYVETOSupportedLanguages {
            CZ,EN
        }
        /// <summary>
        /// Reads the session's row from the state server and maps its two-letter language code,
        /// compared in lower case, to a supported language. Both cz and cs give CZ, and en gives
        /// EN, so a stored EN becomes en and returns EN. Any other code, a null column or a missing
        /// row keeps the CZ default, so de returns CZ.
        /// </summary>
        public static cPrekladAplikace.CYVETOSupportedLanguages GetLanguageFormSessionID(DBGuid sId) {
            cPrekladAplikace.CYVETOSupportedLanguages jazyk = cPrekladAplikace.CYVETOSupportedLanguages.CZ;

            DataRow drSess  = CYVETO.Sys.StateServer.GetDataRow("cCATSession",sId, false);
            if (drSess != null) {
                if (!drSess.IsNull("twoLetterISOLanguageName")) {
                    string l = drSess["twoLetterISOLanguageName"].ToString().ToLower();
                    switch (l) {
                        case "cz": jazyk = cPrekladAplikace.CYVETOSupportedLanguages.CZ; break;
                        case "cs": jazyk = cPrekladAplikace.CYVETOSupportedLanguages.CZ; break;
                        case "en": jazyk = cPrekladAplikace.CYVETOSupportedLanguages.EN; break;
                        default:break;
                    }
                }
            }
            return jazyk;
        }

        /// <summary>
        /// Backing fields, one per column; the properties below guard them with access checks, but
        /// the load and save hooks read and write them directly without any check.
        /// </summary>
        private DBString enumIdentifikator;
        private DBGuid cProjekt_id;
        private DBGuid cModul_id;
        private DBString mdaObjektID;
        private DBGuid cPrevodniTabulka_id;
        /// <summary>
        /// The only field given a starting value; it is converted from the bool literal false.
        /// </summary>
        private DBBool chybovaHlaska = false;
        private DBString cZ;
        private DBString eN;
        private DBInt errorCode;


        /// <summary>
        /// Private, so code outside the class must supply a session id to create an instance.
        /// </summary>
        private cPrekladAplikace() :base() {
            
        }

        /// <summary>
        /// The static helpers below create instances this way only to reach the generic base
        /// queries for the given session.
        /// </summary>
        public cPrekladAplikace(DBGuid sId):base(sId) {
        }

        /// <summary>
        /// Name of the data-store object this class maps to; GetRecordsCount hands it to the count
        /// query.
        /// </summary>
        public override string SQLObjectName {
            get { return "cPrekladAplikace"; }
        }

        /// <summary>
        /// Narrows the base method to this class's Properties values, so callers can only name
        /// members of this type; the base does the actual copying.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params cPrekladAplikace.Properties[] propertiesToSet) {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Copies each named column into its field by turning the cell into text and casting that
        /// text to the field's DB type. A database null reaches the cast as an empty string,
        /// because DBNull.ToString returns one. The column names here must stay in step with the
        /// save hook and the access-check names.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
            this.enumIdentifikator = (DBString)dr["enumIdentifikator"].ToString();
            this.cProjekt_id = (DBGuid)dr["cProjekt_id"].ToString();
            this.cModul_id = (DBGuid)dr["cModul_id"].ToString();
            this.mdaObjektID = (DBString)dr["mdaObjektID"].ToString();
            this.cPrevodniTabulka_id = (DBGuid)dr["cPrevodniTabulka_id"].ToString();
            this.chybovaHlaska = (DBBool)dr["chybovaHlaska"].ToString();
            this.cZ = (DBString)dr["cZ"].ToString();
            this.eN = (DBString)dr["eN"].ToString();
            this.errorCode = (DBInt)dr["errorCode"].ToString();
        }

        /// <summary>
        /// Writes each field's Value back under the same column names the load hook reads,
        /// bypassing the property access checks, so a field is saved even when the current caller
        /// could not read it.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
            dr["enumIdentifikator"] = this.enumIdentifikator.Value;
            dr["cProjekt_id"] = this.cProjekt_id.Value;
            dr["cModul_id"] = this.cModul_id.Value;
            dr["mdaObjektID"] = this.mdaObjektID.Value;
            dr["cPrevodniTabulka_id"] = this.cPrevodniTabulka_id.Value;
            dr["chybovaHlaska"] = this.chybovaHlaska.Value;
            dr["cZ"] = this.cZ.Value;
            dr["eN"] = this.eN.Value;
            dr["errorCode"] = this.errorCode.Value;
        }

        public override bool JeToModelovanyObjekt {
            get {return true;}
        }
        
    // ------------- Začátek generování metod pro práci s třídou ----------------
        // ------------- Volání u objektů obsahujících důležité property ----------
        public static List<cPrekladAplikace> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // Passes the caller's where text and provider parameters to the generic base loader
            // unchanged; a null where is passed on as null.
            return new cPrekladAplikace(sId).LoadToList<cPrekladAplikace>(_where, _addp);
        }

        public static List<cPrekladAplikace> LoadToList(DBGuid sId, Expression<Func<cPrekladAplikace, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // Translates the lambda into where text for this session, then loads exactly as the
            // string overload does.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cPrekladAplikace(sId).LoadToList<cPrekladAplikace>(_where, _addp);
        }

        // ---------------------------------
        // Filtrování přes LINQ a Lambda výraz
        // ---------------------------------
        // METODA VRATI COUNT ZAZNAMU ODPOVIDAJICICH VSTUPNIMU FILTRU
        
        public static Int32 GetRecordsCount(DBGuid sId, Expression<Func<cPrekladAplikace, bool>> expression,  CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            // Builds the where text the same way as the lambda loader, then asks the data layer
            // for a row count against SQLObjectName; the new instance exists only to supply that
            // name.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPrekladAplikace(sId).SQLObjectName, sId, where, parameters);
        }        
                

        // METODA VRACI INFORMACI SE OBSAHUJE-LI DATASET NEJAKE ZAZNAMY, ODPOVIDAJICI VSTUPNIMU FILTRU
        public static Boolean ExistsRecords(DBGuid sId, Expression<Func<cPrekladAplikace, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            // Runs the full count and compares it with zero, so a count of 0 gives false and any
            // count of one or more gives true.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }                
        
           
        // METODA VRACI PRVNI NEBO HODNOTU NULL, KDYZ NIC NENALEZNE (DLE ZADANE PODMINKY)
        public static cPrekladAplikace GetSingleOrNull(DBGuid sId, Expression<Func<cPrekladAplikace, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null) {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cPrekladAplikace(sId).GetSingleOrNull<cPrekladAplikace>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        // METODA VRACI OBJEKT, POKUD ZADNY NELZE NAJIT ( textProNullOnlyMessageBoxException )  tak vyhazuje vyjimecku s danou hlaskou
        public static cPrekladAplikace GetSingle(DBGuid sId, Expression<Func<cPrekladAplikace, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null) {
            // Same translation as GetSingleOrNull; both message texts go to the base unchanged.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cPrekladAplikace(sId).GetSingle<cPrekladAplikace>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);    
        }
    // ------------- Konec generování metod pro práci s třídou ------------------
        
    // ---------------------- Začátek generování properties--------------------
        public DBString EnumIdentifikator {
            // Throws only when the caller lacks write access and the value is neither the
            // AccessDeny marker nor equal to the current value. Without access, those two cases
            // pass silently, so writing back the value already held needs no right and changes
            // nothing.
            set {
                if (!(this.IsAccessWrite("enumIdentifikator") || (value == DBString.AccessDeny) || this.enumIdentifikator.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/enumIdentifikator)");
                }
                // The assignment itself still needs write access, so without it an AccessDeny or
                // unchanged value leaves the field as it was.
                if (this.IsAccessWrite("enumIdentifikator")) { this.enumIdentifikator = value; }
            }
            get {
                // A denied read returns the AccessDeny marker rather than the stored value, and
                // that marker can be written back later without tripping the setter check.
                if (this.IsAccessRead("enumIdentifikator")) return this.enumIdentifikator; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard as EnumIdentifikator, checked under the column name cProjekt_id; a denied
        /// read yields DBGuid.AccessDeny.
        /// </summary>
        public DBGuid CProjekt_id {
            set {
                if (!(this.IsAccessWrite("cProjekt_id") || (value == DBGuid.AccessDeny) || this.cProjekt_id.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/cProjekt_id)");
                }
                if (this.IsAccessWrite("cProjekt_id")) { this.cProjekt_id = value; }
            }
            get {
                if (this.IsAccessRead("cProjekt_id")) return this.cProjekt_id; else return (DBGuid)(DBGuid.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under the name cModul_id, with DBGuid.AccessDeny as the denied-read result.
        /// </summary>
        public DBGuid CModul_id {
            set {
                if (!(this.IsAccessWrite("cModul_id") || (value == DBGuid.AccessDeny) || this.cModul_id.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/cModul_id)");
                }
                if (this.IsAccessWrite("cModul_id")) { this.cModul_id = value; }
            }
            get {
                if (this.IsAccessRead("cModul_id")) return this.cModul_id; else return (DBGuid)(DBGuid.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under the name mdaObjektID; a denied read yields DBString.AccessDeny instead
        /// of the stored text.
        /// </summary>
        public DBString MdaObjektID {
            set {
                if (!(this.IsAccessWrite("mdaObjektID") || (value == DBString.AccessDeny) || this.mdaObjektID.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/mdaObjektID)");
                }
                if (this.IsAccessWrite("mdaObjektID")) { this.mdaObjektID = value; }
            }
            get {
                if (this.IsAccessRead("mdaObjektID")) return this.mdaObjektID; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under the name cPrevodniTabulka_id, returning DBGuid.AccessDeny when reading
        /// is not allowed.
        /// </summary>
        public DBGuid CPrevodniTabulka_id {
            set {
                if (!(this.IsAccessWrite("cPrevodniTabulka_id") || (value == DBGuid.AccessDeny) || this.cPrevodniTabulka_id.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/cPrevodniTabulka_id)");
                }
                if (this.IsAccessWrite("cPrevodniTabulka_id")) { this.cPrevodniTabulka_id = value; }
            }
            get {
                if (this.IsAccessRead("cPrevodniTabulka_id")) return this.cPrevodniTabulka_id; else return (DBGuid)(DBGuid.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under chybovaHlaska; a denied read returns DBBool.AccessDeny, not the stored
        /// flag, so the result is not always a plain true or false.
        /// </summary>
        public DBBool ChybovaHlaska {
            set {
                if (!(this.IsAccessWrite("chybovaHlaska") || (value == DBBool.AccessDeny) || this.chybovaHlaska.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/chybovaHlaska)");
                }
                if (this.IsAccessWrite("chybovaHlaska")) { this.chybovaHlaska = value; }
            }
            get {
                if (this.IsAccessRead("chybovaHlaska")) return this.chybovaHlaska; else return (DBBool)(DBBool.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard, but the access name and column name are the lower-case-first cZ, not the
        /// property name.
        /// </summary>
        public DBString CZ {
            set {
                if (!(this.IsAccessWrite("cZ") || (value == DBString.AccessDeny) || this.cZ.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/cZ)");
                }
                if (this.IsAccessWrite("cZ")) { this.cZ = value; }
            }
            get {
                if (this.IsAccessRead("cZ")) return this.cZ; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under the name eN, which is also the column the load and save hooks use.
        /// </summary>
        public DBString EN {
            set {
                if (!(this.IsAccessWrite("eN") || (value == DBString.AccessDeny) || this.eN.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/eN)");
                }
                if (this.IsAccessWrite("eN")) { this.eN = value; }
            }
            get {
                if (this.IsAccessRead("eN")) return this.eN; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under errorCode; a denied read yields DBInt.AccessDeny rather than the stored
        /// number.
        /// </summary>
        public DBInt ErrorCode {
            set {
                if (!(this.IsAccessWrite("errorCode") || (value == DBInt.AccessDeny) || this.errorCode.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPrekladAplikace/errorCode)");
                }
                if (this.IsAccessWrite("errorCode")) { this.errorCode = value; }
            }
            get {
                if (this.IsAccessRead("errorCode")) return this.errorCode; else return (DBInt)(DBInt.AccessDeny);
            }
        }
        
    // --------------------- Konec generování properties --------------------------

    }
}
