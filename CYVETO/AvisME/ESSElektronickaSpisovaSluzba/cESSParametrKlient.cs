/*
 * Keeps one stored parameter record per user, holding the functional place currently chosen for
 * that user. VratAktualniParametr finds the record by user id, or creates, saves and reloads one.
 * UlozAktualniFunkcniMisto builds on it to store a new functional place. The static query helpers
 * turn a lambda into an SQL where clause through CYVETOExpressionVisitorForLoadToList and pass it
 * to the generic loaders on SmallBaseObject. The property accessors check read and write rights
 * per column before touching the backing fields.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using System.Xml.Serialization;
using CYVETO.MileRio;
using Exceptions = CYVETO.MileRio.Exceptions;
using CYVETO.Sys.SQLUtils;
using System.Data;
using CYVETO.AvisME.ESSElektronickaSpisovaSluzba;
namespace CYVETO.AvisME.ESSElektronickaSpisovaSluzba {
    [Serializable()]

    public class cESSParametrKlient : SmallHistoricObject
    {
        protected DBGuid cUzivatel_id;
        protected DBGuid cFunkcniMisto_id;

        public static cESSParametrKlient VratAktualniParametr(DBGuid cUzivatel_id, DBGuid session_id)
        {
            // Both sides are compared as strings, and the lambda becomes an SQL condition rather
            // than running in memory.
            cESSParametrKlient result = cESSParametrKlient.GetSingleOrNull(session_id, HL => HL.CUzivatel_id.ToString() == cUzivatel_id.ToString());
            if (result == null)
            {
                // When no record exists for the user, a new one is created under the same session
                // and given only the user id.
                result = new cESSParametrKlient(session_id);
                result.CUzivatel_id = cUzivatel_id;
                result.ClientSave();
                // After saving, the record is loaded again with GetSingle instead of returning the
                // new object, so the caller gets the stored row.
                result = cESSParametrKlient.GetSingle(session_id, HL => HL.CUzivatel_id.ToString() == cUzivatel_id.ToString());
            }
            return result;
        }

        public static void UlozAktualniFunkcniMisto(DBGuid cUzivatel_id, DBGuid cFunkcniMisto_id, DBGuid session_id)
        {
            // When any of the three ids is null, the method returns without loading or saving
            // anything and without raising an error.
            if (!cUzivatel_id.IsNull && !cFunkcniMisto_id.IsNull && !session_id.IsNull)
            {
                cESSParametrKlient cParametr = VratAktualniParametr(cUzivatel_id, session_id);
                // This assignment goes through the property setter, which throws
                // OnlyInformationException when write access is missing and the value differs.
                cParametr.CFunkcniMisto_id = cFunkcniMisto_id;
                cParametr.ClientSave();
            }
        }
        

        // rezhim = DocumentManagementAdapter
        private cESSParametrKlient() : base() { /* NEMAZAT - tvoøeno pro úèely DocumentManagementAdapter-u. */ }

        public cESSParametrKlient(DBGuid sId) : base(sId) { }
        /// <summary>
        /// The same name is passed to GetRecordsCount as the data store object to count rows in.
        /// </summary>
        public override string SQLObjectName { get { return "cESSParametrKlient"; } }

        /// <summary>
        /// Lists the property names that SetPropertiesFromDataRow accepts to choose which columns
        /// to copy from a row.
        /// </summary>
        public enum Properties
        {
            ID,
            CUzivatel_id,
            CFunkcniMisto_id
        }
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        
        // rezhim = DocumentManagementAdapter
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Both column values are converted to text first and then cast to DBGuid.
            cUzivatel_id = (DBGuid)dr["cUzivatel_id"].ToString();
            cFunkcniMisto_id = (DBGuid)dr["cFunkcniMisto_id"].ToString();
        }
        
        // rezhim = DocumentManagementAdapter
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The raw Value of each DBGuid is written, with no access check as the properties
            // would apply.
            dr["cUzivatel_id"] = cUzivatel_id.Value;
            dr["cFunkcniMisto_id"] = cFunkcniMisto_id.Value;
        }
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }
        public override bool UseStandard4Procedures
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The temporary instance only carries the session id into the generic base loader.
        /// </summary>
        public static List<cESSParametrKlient> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) { return ((SmallBaseObject)new cESSParametrKlient(sId)).LoadToList<cESSParametrKlient>(_where, _addp); }
        public static List<cESSParametrKlient> LoadToList(DBGuid sId, DataTable dataTable) { return ((SmallBaseObject)new cESSParametrKlient(sId)).LoadToList<cESSParametrKlient>(dataTable); }

        public static List<cESSParametrKlient> LoadToList(DBGuid sId, Expression<Func<cESSParametrKlient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // GetSQLWhere may create or extend the parameter set through ref, and that same set is
            // passed on with the where clause.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);
            return ((SmallBaseObject)new cESSParametrKlient(sId)).LoadToList<cESSParametrKlient>(sqlWhere, _addp);
        }
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cESSParametrKlient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cESSParametrKlient(sId).SQLObjectName, sId, sqlWhere, parameters);
        }
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cESSParametrKlient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count and reports true for any count above zero.
            return cESSParametrKlient.GetRecordsCount(sId, expression, parameters) > 0;
        }
        public static cESSParametrKlient GetSingleOrNull(DBGuid sId, Expression<Func<cESSParametrKlient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
            return ((SmallBaseObject)new cESSParametrKlient(sId)).GetSingleOrNull<cESSParametrKlient>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        public static cESSParametrKlient GetSingle(DBGuid sId, Expression<Func<cESSParametrKlient, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
            return ((SmallBaseObject)new cESSParametrKlient(sId)).GetSingle<cESSParametrKlient>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        public DBGuid CUzivatel_id
        {
            get
            {
                // Without read access, the getter returns the DBGuid.AccessDeny marker instead of
                // the stored id.
                if (IsAccessRead("cUzivatel_id"))
                    return cUzivatel_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                // The exception is raised only when write access is missing, the value is not the
                // AccessDeny marker, and it differs from the current id. So writing back an
                // unchanged or denied value is silently ignored.
                if (!IsAccessWrite("cUzivatel_id") && value != DBGuid.AccessDeny && !cUzivatel_id.Equals(value))
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cESSParametrKlient/cUzivatel_id)");
                // Even when no exception is thrown, the field changes only with write access.
                if (IsAccessWrite("cUzivatel_id"))
                    cUzivatel_id = value;
            }
        }
        public DBGuid CFunkcniMisto_id
        {
            get
            {
                if (IsAccessRead("cFunkcniMisto_id"))
                    return cFunkcniMisto_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                // Same rule as for the user id. Without write right, a changed real value throws,
                // and an unchanged or AccessDeny value is ignored.
                if (!IsAccessWrite("cFunkcniMisto_id") && value != DBGuid.AccessDeny && !cFunkcniMisto_id.Equals(value))
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cESSParametrKlient/cFunkcniMisto_id)");
                if (IsAccessWrite("cFunkcniMisto_id"))
                    cFunkcniMisto_id = value;
            }
        }
    }
}
