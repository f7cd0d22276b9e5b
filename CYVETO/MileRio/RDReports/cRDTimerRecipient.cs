/*
 * Holds one record of the "cRDTimerRecipient" data object, with two columns ("cRDTimer_id" and
 * "email"), and maps them to and from a DataRow for the base class's load and save. It has the
 * same static query helpers as the other records here, each building a temporary instance with the
 * session id and a where-clause translated from a lambda. Its properties apply per-column read and
 * write rights, returning or tolerating the AccessDeny sentinel.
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
    /// Serializable, so both backing fields are part of the serialized state alongside the base
    /// class's state.
    /// </summary>
    [System.Serializable()]
    public class cRDTimerRecipient : SmallHistoricObject {
        
        private DBGuid cRDTimer_id;
        
        private DBString email;
        
        /// <summary>
        /// Private, so callers must go through the constructor that takes a session id.
        /// </summary>
        private cRDTimerRecipient() {
        }
        
        public cRDTimerRecipient(DBGuid sId) : 
                base(sId) {
        }
        
        /// <summary>
        /// Values follow the column order after ID = 0. SetPropertiesFromDataRow relies on them to
        /// choose which columns to copy.
        /// </summary>
        public enum Properties {
            
            ID = 0,
            
            CRDTimer_id = 1,
            
            Email = 2,
        }
        
        /// <summary>
        /// Used by GetRecordsCount as the name of the object to count rows in, so it must match the
        /// stored object's name.
        /// </summary>
        public override string SQLObjectName {
            get {
                return "cRDTimerRecipient";
            }
        }
        
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cRDTimerRecipient.Properties[] propertiesToSet) {
            this.SetPropertiesFromDataRow<cRDTimerRecipient.Properties>(dr, propertiesToSet);
        }
        
        /// <summary>
        /// Converts each column's ToString text through the wrapper's explicit conversion. The
        /// private fields are set directly, with no access check.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
            this.cRDTimer_id = ((DBGuid)(dr["cRDTimer_id"].ToString()));
            this.email = ((DBString)(dr["email"].ToString()));
        }
        
        /// <summary>
        /// Stores the wrappers' underlying Value under the same column names the load step reads.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
            dr["cRDTimer_id"] = this.cRDTimer_id.Value;
            dr["email"] = this.email.Value;
        }
        
        public override bool JeToModelovanyObjekt {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// _where is raw SQL text passed through unchanged. The temporary instance only supplies
        /// the session id and object name.
        /// </summary>
        public static System.Collections.Generic.List<cRDTimerRecipient> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            cRDTimerRecipient _o = new cRDTimerRecipient(sId);
            return _o.LoadToList<cRDTimerRecipient>(_where, _addp);
        }
        
        /// <summary>
        /// The lambda is translated to SQL with the session id first, so it must use only
        /// constructs the visitor supports.
        /// </summary>
        public static System.Collections.Generic.List<cRDTimerRecipient> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDTimerRecipient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            String sqlwhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            cRDTimerRecipient _o = new cRDTimerRecipient(sId);
            return _o.LoadToList<cRDTimerRecipient>(sqlwhere, _addp);
        }
        
        /// <summary>
        /// Runs a count query at the data store, without loading any records.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDTimerRecipient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDTimerRecipient(sId).SQLObjectName, sId, sqlWhere, parameters);
        }
        
        /// <summary>
        /// True for a count of one or more, computed by a full count query.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDTimerRecipient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            return cRDTimerRecipient.GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// More than one match is handled by the base class, which gets the optional text for that
        /// case.
        /// </summary>
        public static cRDTimerRecipient GetSingleOrNull(DBGuid sId, Expression<Func<cRDTimerRecipient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRDTimerRecipient(sId).GetSingleOrNull<cRDTimerRecipient>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        
        /// <summary>
        /// Like GetSingleOrNull, plus a text for the case where nothing matches. Both cases are
        /// handled by the base class.
        /// </summary>
        public static cRDTimerRecipient GetSingle(DBGuid sId, Expression<Func<cRDTimerRecipient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRDTimerRecipient(sId).GetSingle<cRDTimerRecipient>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        
        public DBGuid CRDTimer_id {
            set {
                // Throws only when write rights are missing, the value is not the sentinel, and it
                // differs from the stored field. The sentinel or an unchanged value is silently
                // ignored.
                if (((bool)((((DBBool)(!(IsAccessWrite("cRDTimer_id"))))
                            && (value != ((DBGuid)(DBGuid.AccessDeny)))) 
                            && (!(cRDTimer_id.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerRecipient/cRDTimer_id)");
                    }
                if ((IsAccessWrite("cRDTimer_id")) != false) {
                    this.cRDTimer_id = value;
                }
            }
            get {
                if ((IsAccessRead("cRDTimer_id"))) {
                    return this.cRDTimer_id;
                }
                else {
                    return ((DBGuid)(DBGuid.AccessDeny));
                }
            }
        }
        
        /// <summary>
        /// Same access pattern keyed by "email". Without read rights the getter returns
        /// DBString.AccessDeny, and without write rights only that sentinel or the current value
        /// can be assigned without an exception.
        /// </summary>
        public DBString Email {
            set {
                if (((bool)((((DBBool)(!(IsAccessWrite("email"))))
                            && (value != ((DBString)(DBString.AccessDeny)))) 
                            && (!(email.Equals(value))))) != false) {
                        throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDTimerRecipient/email)");
                    }
                if ((IsAccessWrite("email")) != false) {
                    this.email = value;
                }
            }
            get {
                if ((IsAccessRead("email"))) {
                    return this.email;
                }
                else {
                    return ((DBString)(DBString.AccessDeny));
                }
            }
        }
    }
}
