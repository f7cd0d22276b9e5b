/*
 * Holds one record of the "cRDTimerMailLog" data object, with seven columns kept in typed DB
 * wrapper fields, and moves it between a System.Data.DataRow and those fields for the base class's
 * load and save steps. The static helpers turn a lambda filter into an SQL where-clause via
 * CYVETOExpressionVisitorForLoadToList and hand it to the base class's generic query methods on a
 * throwaway instance carrying the session id. Each public property checks the base class's
 * per-column read and write rights on every access, keyed by the same column-name strings the fill
 * methods use.
 */
namespace CYVETO.MileRio.RDReports {
    using System;
    using CYVETO.Sys;
    using CYVETO.Sys.SQLUtils;
    using System.Data;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    using CYVETO.MileRio.Exceptions;
    
    
    /// <summary>
    /// Marked serializable, so every backing field below is part of the serialized state. Adding a
    /// column means adding a field, an enum member, both fill lines and a property, all with the
    /// same column-name string.
    /// </summary>
    [System.Serializable()]
    public class cRDTimerMailLog : SmallHistoricObject {
        
        /// <summary>
        /// The fill methods read and write these backing fields directly, so loading and saving
        /// skip the access checks that the public properties apply.
        /// </summary>
        private DBGuid cRDTimer_id;
        
        private DBString hashPrilohy;
        
        private DBString mailTo;
        
        private DBDateTime datumOdeslani;
        
        private DBInt velikostPrilohy;
        
        private DBInt dobaZpracovani;
        
        private DBString status;
        
        /// <summary>
        /// The parameterless constructor is private, so code outside the class must supply a
        /// session id.
        /// </summary>
        private cRDTimerMailLog() {
        }
        
        /// <summary>
        /// The session id goes to the base class. The static helpers also pass it into where-clause
        /// building and row counting.
        /// </summary>
        public cRDTimerMailLog(DBGuid sId) : 
                base(sId) {
        }
        
        /// <summary>
        /// The members follow the order of the columns, with ID = 0 ahead of them.
        /// SetPropertiesFromDataRow uses these values to pick which columns to copy.
        /// </summary>
        public enum Properties {
            
            ID = 0,
            
            CRDTimer_id = 1,
            
            HashPrilohy = 2,
            
            MailTo = 3,
            
            DatumOdeslani = 4,
            
            VelikostPrilohy = 5,
            
            DobaZpracovani = 6,
            
            Status = 7,
        }
        
        /// <summary>
        /// This name identifies the data object to the base class, and GetRecordsCount passes it
        /// straight to the row-count query. It must match the stored object's name.
        /// </summary>
        public override string SQLObjectName {
            get {
                return "cRDTimerMailLog";
            }
        }
        
        /// <summary>
        /// Passes the chosen Properties values to the base class's generic version, so only those
        /// columns are taken from dr.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cRDTimerMailLog.Properties[] propertiesToSet) {
            this.SetPropertiesFromDataRow<cRDTimerMailLog.Properties>(dr, propertiesToSet);
        }
        
        /// <summary>
        /// Each column goes through ToString and then an explicit conversion to its DB wrapper
        /// type, so the conversion operators parse the text. A missing column name makes the
        /// DataRow indexer throw before any later field is set.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
            this.cRDTimer_id = ((DBGuid)(dr["cRDTimer_id"].ToString()));
            this.hashPrilohy = ((DBString)(dr["hashPrilohy"].ToString()));
            this.mailTo = ((DBString)(dr["mailTo"].ToString()));
            this.datumOdeslani = ((DBDateTime)(dr["datumOdeslani"].ToString()));
            this.velikostPrilohy = ((DBInt)(dr["velikostPrilohy"].ToString()));
            this.dobaZpracovani = ((DBInt)(dr["dobaZpracovani"].ToString()));
            this.status = ((DBString)(dr["status"].ToString()));
        }
        
        /// <summary>
        /// Writes each wrapper's underlying Value into the row under the same column names used for
        /// loading. This is the step the base class runs just before saving.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
            dr["cRDTimer_id"] = this.cRDTimer_id.Value;
            dr["hashPrilohy"] = this.hashPrilohy.Value;
            dr["mailTo"] = this.mailTo.Value;
            dr["datumOdeslani"] = this.datumOdeslani.Value;
            dr["velikostPrilohy"] = this.velikostPrilohy.Value;
            dr["dobaZpracovani"] = this.dobaZpracovani.Value;
            dr["status"] = this.status.Value;
        }
        
        public override bool JeToModelovanyObjekt {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Builds a temporary instance only to reach the base instance method. _where is passed
        /// through unchanged as raw SQL text.
        /// </summary>
        public static System.Collections.Generic.List<cRDTimerMailLog> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            cRDTimerMailLog _o = new cRDTimerMailLog(sId);
            return _o.LoadToList<cRDTimerMailLog>(_where, _addp);
        }
        
        /// <summary>
        /// The expression is turned into SQL text with the session id before the query, so the
        /// filter must use only constructs the visitor can translate.
        /// </summary>
        public static System.Collections.Generic.List<cRDTimerMailLog> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDTimerMailLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            String sqlwhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            cRDTimerMailLog _o = new cRDTimerMailLog(sId);
            return _o.LoadToList<cRDTimerMailLog>(sqlwhere, _addp);
        }
        
        /// <summary>
        /// Counts rows at the data store instead of loading them, using SQLObjectName from a
        /// temporary instance as the object to query.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDTimerMailLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDTimerMailLog(sId).SQLObjectName, sId, sqlWhere, parameters);
        }
        
        /// <summary>
        /// True when the count is at least one. It still runs a full count query, since it calls
        /// GetRecordsCount.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDTimerMailLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            return cRDTimerMailLog.GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// The text argument goes to the base class and, by its name, is shown when more than one
        /// record matches. What happens in that case, and on no match, is decided in the base
        /// class.
        /// </summary>
        public static cRDTimerMailLog GetSingleOrNull(DBGuid sId, Expression<Func<cRDTimerMailLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRDTimerMailLog(sId).GetSingleOrNull<cRDTimerMailLog>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        
        /// <summary>
        /// This differs from GetSingleOrNull by a second text argument for the case where nothing
        /// matches. Both texts are handled by the base class.
        /// </summary>
        public static cRDTimerMailLog GetSingle(DBGuid sId, Expression<Func<cRDTimerMailLog, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRDTimerMailLog(sId).GetSingle<cRDTimerMailLog>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        
        public DBGuid CRDTimer_id {
            set {
                // The throw needs all three conditions: no write right, a value other than the
                // AccessDeny sentinel, and a value different from the stored field. Writing back a
                // value read while access was denied, or the unchanged value, is therefore ignored
                // without an error. For example, without write rights, setting the current id does
                // nothing, and setting a different id throws.
                if (((bool)((((DBBool)(!(IsAccessWrite("cRDTimer_id"))))
                            && (value != ((DBGuid)(DBGuid.AccessDeny)))) 
                            && (!(cRDTimer_id.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/cRDTimer_id)");
                    }
                // The value is stored only with write rights. Without them, the cases that got
                // past the check above are dropped without effect.
                if ((IsAccessWrite("cRDTimer_id")) != false) {
                    this.cRDTimer_id = value;
                }
            }
            get {
                // Without read rights the caller gets the AccessDeny sentinel instead of the
                // stored value. That is why the setter lets the sentinel through without throwing.
                if ((IsAccessRead("cRDTimer_id"))) {
                    return this.cRDTimer_id;
                }
                else {
                    return ((DBGuid)(DBGuid.AccessDeny));
                }
            }
        }
        
        public DBString HashPrilohy {
            set {
                // Same three-part check as CRDTimer_id, keyed by "hashPrilohy". It compares
                // against the raw field, not the getter, so it works even without read rights.
                if (((bool)((((DBBool)(!(IsAccessWrite("hashPrilohy"))))
                            && (value != ((DBString)(DBString.AccessDeny)))) 
                            && (!(hashPrilohy.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/hashPrilohy)");
                    }
                if ((IsAccessWrite("hashPrilohy")) != false) {
                    this.hashPrilohy = value;
                }
            }
            get {
                if ((IsAccessRead("hashPrilohy"))) {
                    return this.hashPrilohy;
                }
                else {
                    return ((DBString)(DBString.AccessDeny));
                }
            }
        }
        
        public DBString MailTo {
            set {
                // Same pattern keyed by "mailTo". Without write rights, only the sentinel or the
                // current value can be assigned without an exception.
                if (((bool)((((DBBool)(!(IsAccessWrite("mailTo"))))
                            && (value != ((DBString)(DBString.AccessDeny)))) 
                            && (!(mailTo.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/mailTo)");
                    }
                if ((IsAccessWrite("mailTo")) != false) {
                    this.mailTo = value;
                }
            }
            get {
                if ((IsAccessRead("mailTo"))) {
                    return this.mailTo;
                }
                else {
                    return ((DBString)(DBString.AccessDeny));
                }
            }
        }
        
        public DBDateTime DatumOdeslani {
            set {
                // Same pattern keyed by "datumOdeslani". Equality here relies on the Equals of the
                // DBDateTime wrapper.
                if (((bool)((((DBBool)(!(IsAccessWrite("datumOdeslani"))))
                            && (value != ((DBDateTime)(DBDateTime.AccessDeny)))) 
                            && (!(datumOdeslani.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/datumOdeslani)");
                    }
                if ((IsAccessWrite("datumOdeslani")) != false) {
                    this.datumOdeslani = value;
                }
            }
            get {
                if ((IsAccessRead("datumOdeslani"))) {
                    return this.datumOdeslani;
                }
                else {
                    return ((DBDateTime)(DBDateTime.AccessDeny));
                }
            }
        }
        
        public DBInt VelikostPrilohy {
            set {
                // Same pattern keyed by "velikostPrilohy". Equality relies on the Equals of the
                // DBInt wrapper.
                if (((bool)((((DBBool)(!(IsAccessWrite("velikostPrilohy"))))
                            && (value != ((DBInt)(DBInt.AccessDeny)))) 
                            && (!(velikostPrilohy.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/velikostPrilohy)");
                    }
                if ((IsAccessWrite("velikostPrilohy")) != false) {
                    this.velikostPrilohy = value;
                }
            }
            get {
                if ((IsAccessRead("velikostPrilohy"))) {
                    return this.velikostPrilohy;
                }
                else {
                    return ((DBInt)(DBInt.AccessDeny));
                }
            }
        }
        
        public DBInt DobaZpracovani {
            set {
                // Same pattern keyed by "dobaZpracovani". The exception text names the class and
                // column, so it must be changed along with the key.
                if (((bool)((((DBBool)(!(IsAccessWrite("dobaZpracovani"))))
                            && (value != ((DBInt)(DBInt.AccessDeny)))) 
                            && (!(dobaZpracovani.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/dobaZpracovani)");
                    }
                if ((IsAccessWrite("dobaZpracovani")) != false) {
                    this.dobaZpracovani = value;
                }
            }
            get {
                if ((IsAccessRead("dobaZpracovani"))) {
                    return this.dobaZpracovani;
                }
                else {
                    return ((DBInt)(DBInt.AccessDeny));
                }
            }
        }
        
        public DBString Status {
            set {
                // Same pattern keyed by "status". For example, without write rights, assigning the
                // stored status again is a no-op, and any other status throws
                // OnlyInformationException.
                if (((bool)((((DBBool)(!(IsAccessWrite("status"))))
                            && (value != ((DBString)(DBString.AccessDeny)))) 
                            && (!(status.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerMailLog/status)");
                    }
                if ((IsAccessWrite("status")) != false) {
                    this.status = value;
                }
            }
            get {
                if ((IsAccessRead("status"))) {
                    return this.status;
                }
                else {
                    return ((DBString)(DBString.AccessDeny));
                }
            }
        }
    }
}
