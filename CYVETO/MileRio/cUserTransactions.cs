/*
 * Maps one row of the cUserTransactions store to an object holding a transaction text, login and
 * user names, a saved timestamp, a decimal duration and a call count. Loading copies row columns
 * into private fields through FillPropertiesFromDataRowAfterLoadMDA, and saving copies the fields
 * back through FillDataRowFromPropertiesBeforeSaveMDA. Public properties check read and write
 * rights by column name before touching those fields. Static helpers translate a lambda filter, or
 * take raw where text, for the given session and return lists, counts, an existence flag or a
 * single object.
 */
namespace CYVETO.MileRio {
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Data;

    [Serializable]
    public class cUserTransactions:SmallBaseObject {
        /// <summary>
        /// Names the row ID and each mapped column; SetPropertiesFromDataRow takes these values to
        /// choose which columns a row fills.
        /// </summary>
        public enum Properties {
            ID,
            UserTransaction,
            LoginName,
            UserName,
            Saved,
            Duration,
            CallsCount,
        }


        /// <summary>
        /// Backing fields, one per column; none has a starting value, and the load and save hooks
        /// use them without the access checks the properties apply.
        /// </summary>
        private DBString userTransaction;
        private DBString loginName;
        private DBString userName;
        private DBDateTime saved;
        private DBDecimal duration;
        private DBInt callsCount;


        /// <summary>
        /// Private, so code outside the class needs a session id to create an instance.
        /// </summary>
        private cUserTransactions() :base() {
            
        }

        /// <summary>
        /// The static helpers create instances this way only to reach the generic base queries for
        /// the given session.
        /// </summary>
        public cUserTransactions(DBGuid sId):base(sId) {
        }

        /// <summary>
        /// Store object name that GetRecordsCount passes to the count query.
        /// </summary>
        public override string SQLObjectName {
            get { return "cUserTransactions"; }
        }

        /// <summary>
        /// Limits the base method to this class's Properties values; the base does the copying.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params cUserTransactions.Properties[] propertiesToSet) {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Turns each cell into text and casts it to the field's DB type, so saved, duration and
        /// callsCount are parsed from their text form. A database null arrives as an empty string,
        /// because DBNull.ToString returns one.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
            this.userTransaction = (DBString)dr["userTransaction"].ToString();
            this.loginName = (DBString)dr["loginName"].ToString();
            this.userName = (DBString)dr["userName"].ToString();
            this.saved = (DBDateTime)dr["saved"].ToString();
            this.duration = (DBDecimal)dr["duration"].ToString();
            this.callsCount = (DBInt)dr["callsCount"].ToString();
        }

        /// <summary>
        /// Writes each field's Value under the same column names the load hook reads, without any
        /// access check.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
            dr["userTransaction"] = this.userTransaction.Value;
            dr["loginName"] = this.loginName.Value;
            dr["userName"] = this.userName.Value;
            dr["saved"] = this.saved.Value;
            dr["duration"] = this.duration.Value;
            dr["callsCount"] = this.callsCount.Value;
        }

        public override bool JeToModelovanyObjekt {
            get {return true;}
        }
        
    // ------------- Začátek generování metod pro práci s třídou ----------------
        // ------------- Volání u objektů obsahujících důležité property ----------
        public static List<cUserTransactions> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // Hands the where text and provider parameters to the generic base loader as given.
            return new cUserTransactions(sId).LoadToList<cUserTransactions>(_where, _addp);
        }

        public static List<cUserTransactions> LoadToList(DBGuid sId, Expression<Func<cUserTransactions, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // Translates the lambda into where text for this session before loading.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cUserTransactions(sId).LoadToList<cUserTransactions>(_where, _addp);
        }

        // ---------------------------------
        // Filtrování přes LINQ a Lambda výraz
        // ---------------------------------
        // METODA VRATI COUNT ZAZNAMU ODPOVIDAJICICH VSTUPNIMU FILTRU
        
        public static Int32 GetRecordsCount(DBGuid sId, Expression<Func<cUserTransactions, bool>> expression,  CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The new instance only supplies SQLObjectName for the data layer's count query.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cUserTransactions(sId).SQLObjectName, sId, where, parameters);
        }        
                

        // METODA VRACI INFORMACI SE OBSAHUJE-LI DATASET NEJAKE ZAZNAMY, ODPOVIDAJICI VSTUPNIMU FILTRU
        public static Boolean ExistsRecords(DBGuid sId, Expression<Func<cUserTransactions, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            // A full count is run even though only whether it exceeds zero is used.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }                
        
           
        // METODA VRACI PRVNI NEBO HODNOTU NULL, KDYZ NIC NENALEZNE (DLE ZADANE PODMINKY)
        public static cUserTransactions GetSingleOrNull(DBGuid sId, Expression<Func<cUserTransactions, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null) {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cUserTransactions(sId).GetSingleOrNull<cUserTransactions>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        // METODA VRACI OBJEKT, POKUD ZADNY NELZE NAJIT ( textProNullOnlyMessageBoxException )  tak vyhazuje vyjimecku s danou hlaskou
        public static cUserTransactions GetSingle(DBGuid sId, Expression<Func<cUserTransactions, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null) {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both message texts pass to the base unchanged alongside the translated filter.
            return new cUserTransactions(sId).GetSingle<cUserTransactions>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);    
        }
    // ------------- Konec generování metod pro práci s třídou ------------------
        
    // ---------------------- Začátek generování properties--------------------
        public DBString UserTransaction {
            // Throws only without write access when the value is neither AccessDeny nor equal to
            // the current value. Without access, those two cases pass silently and leave the field
            // untouched.
            set {
                if (!(this.IsAccessWrite("userTransaction") || (value == DBString.AccessDeny) || this.userTransaction.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserTransactions/userTransaction)");
                }
                // The field changes only with write access, even after the check above has passed.
                if (this.IsAccessWrite("userTransaction")) { this.userTransaction = value; }
            }
            get {
                // A denied read returns DBString.AccessDeny in place of the stored text.
                if (this.IsAccessRead("userTransaction")) return this.userTransaction; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard as UserTransaction, checked under the name loginName.
        /// </summary>
        public DBString LoginName {
            set {
                if (!(this.IsAccessWrite("loginName") || (value == DBString.AccessDeny) || this.loginName.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserTransactions/loginName)");
                }
                if (this.IsAccessWrite("loginName")) { this.loginName = value; }
            }
            get {
                if (this.IsAccessRead("loginName")) return this.loginName; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under userName; a denied read yields DBString.AccessDeny.
        /// </summary>
        public DBString UserName {
            set {
                if (!(this.IsAccessWrite("userName") || (value == DBString.AccessDeny) || this.userName.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserTransactions/userName)");
                }
                if (this.IsAccessWrite("userName")) { this.userName = value; }
            }
            get {
                if (this.IsAccessRead("userName")) return this.userName; else return (DBString)(DBString.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under saved; a denied read yields DBDateTime.AccessDeny, not a real
        /// timestamp.
        /// </summary>
        public DBDateTime Saved {
            set {
                if (!(this.IsAccessWrite("saved") || (value == DBDateTime.AccessDeny) || this.saved.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserTransactions/saved)");
                }
                if (this.IsAccessWrite("saved")) { this.saved = value; }
            }
            get {
                if (this.IsAccessRead("saved")) return this.saved; else return (DBDateTime)(DBDateTime.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under duration, returning DBDecimal.AccessDeny when reading is not allowed.
        /// </summary>
        public DBDecimal Duration {
            set {
                if (!(this.IsAccessWrite("duration") || (value == DBDecimal.AccessDeny) || this.duration.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserTransactions/duration)");
                }
                if (this.IsAccessWrite("duration")) { this.duration = value; }
            }
            get {
                if (this.IsAccessRead("duration")) return this.duration; else return (DBDecimal)(DBDecimal.AccessDeny);
            }
        }
        

        /// <summary>
        /// Same guard under callsCount; writing back the count already held needs no write right
        /// and changes nothing.
        /// </summary>
        public DBInt CallsCount {
            set {
                if (!(this.IsAccessWrite("callsCount") || (value == DBInt.AccessDeny) || this.callsCount.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cUserTransactions/callsCount)");
                }
                if (this.IsAccessWrite("callsCount")) { this.callsCount = value; }
            }
            get {
                if (this.IsAccessRead("callsCount")) return this.callsCount; else return (DBInt)(DBInt.AccessDeny);
            }
        }
        
    // --------------------- Konec generování properties --------------------------

         
    } 
}
