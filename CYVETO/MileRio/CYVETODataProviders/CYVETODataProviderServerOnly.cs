/*
 * Gives one session server-side data access. It works out which database server and database the
 * session uses, checks access rights, and sends load, save, delete and raw requests through a data
 * provider taken from a shared cache. Connection details come first from the cache, then from the
 * session's active-users row, then from the non-logged-user settings, and whatever is found is
 * added to the cache. Each request converts wrapper parameters to plain values and subscribes to a
 * static kill event only while it runs. Deferred history records wait in the provider's
 * TransactionInfo until the commit writes them.
 */
using System;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.MileRio.Security;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CYVETO.Sys;
using CYVETO.MileRio.Exceptions;
using System.Collections;
using System.Web;
using System.Management;
using System.ServiceModel;
using System.Web.Services;
using System.Security;
using System.Runtime.CompilerServices;

namespace CYVETO.MileRio.CYVETODataProviders
{
    #region CYVETODataProviderServerOnly

    /// <summary>
    /// Per-session data access on the server. Connection details are resolved from the session on
    /// each request. cyvetoDataProvider and currentObjectName hold values only while a request
    /// runs, for use by the static kill event.
    /// </summary>
    public class CYVETODataProviderServerOnly
    {
        static readonly int constVelikostProSplit = 10000;

        private delegate void killProcessDelegate(CYVETODataProviderKillProcessParams killParameters);
        /// <summary>
        /// Static, so it is shared by every instance in the process. An instance's handler is
        /// attached only while executeRequest or save is running, so KillProcess called on any
        /// instance reaches only requests that are in progress.
        /// </summary>
        private static event killProcessDelegate killProcessEvent;

        private DBGuid sessionId = null;
        private bool checkRights = true;
        /// <summary>
        /// When true, the session lookup and the server/database name checks in
        /// getCYVETODataProvider are skipped, and the cache is asked for a state-server provider
        /// instead.
        /// </summary>
        private bool connectToStateServer = false;
        /// <summary>
        /// Set by getCYVETODataProvider from the resolved session info and kept for later calls.
        /// While it is true, doCheckRights does nothing and empty server or database names are
        /// accepted.
        /// </summary>
        private bool useSettingsForNonLoggedUsers = false;
        /// <summary>
        /// Holds the FullObjectName of the request in progress, or null otherwise. The kill handler
        /// matches KillOnlyObjecName against it.
        /// </summary>
        private string currentObjectName = null;
        /// <summary>
        /// Set for the length of one request so the kill handler and setLastExecErrorSqlCommand can
        /// reach the active provider. Methods that only need a provider briefly use a local
        /// variable of the same name and leave this field alone.
        /// </summary>
        private ISSWDataProvider cyvetoDataProvider = null;


        public CYVETODataProviderServerOnly(DBGuid sessionId)
            : this(sessionId, true)
        {
        }

        public CYVETODataProviderServerOnly(DBGuid sessionId, bool checkRights)
        {
            Enviroment.CheckServerCallOnly("Na klientu nelze tento objekt vytvořit! Použijte CYVETODataCommunication.GetDataTableFromStore...");
            this.sessionId = sessionId;
            this.checkRights = checkRights;
        }

        /// <summary>
        /// Leaves sessionId unset. Unless connectToStateServer is true, callers must then pass
        /// dbServerName and dbName explicitly, as the login methods do, or getCYVETODataProvider
        /// throws.
        /// </summary>
        internal CYVETODataProviderServerOnly(bool connectToStateServer = false)
        {
            Enviroment.CheckServerCallOnly("Na klientu nelze tento objekt vytvořit! Použijte CYVETODataCommunication.GetDataTableFromStore...");
            this.connectToStateServer = connectToStateServer;
        }

        public DBGuid SessionId { get { return sessionId; } }

        public bool CheckRights { get { return checkRights; } }

        public bool ConnectToStateServer { get { return connectToStateServer; } }

        public bool UseSettingsForNonLoggedUsers { get { return useSettingsForNonLoggedUsers; } }

        #region private internal static static GetSessionConnectDetailInfo

        /// <summary>
        /// Returns only the public part of the cached connection info. Failures to resolve the
        /// session surface as exceptions from getSessionConnectDetailInfo, not as a null result.
        /// </summary>
        public static SessionConnectPublicInfo GetSessionConnectInfo(Guid sessionId)
        {
            //<remove-code env="cyveto-rel" reason="Zakladni pripojovaci info">
            SessionConnectPublicInfo retVal = null;
            SessionConnectInfoContainer sessionConnectInfo = GetSessionConnectDetailInfo(sessionId);
            if (sessionConnectInfo != null)
                retVal = sessionConnectInfo.SessionConnectInfoObject;
            return retVal;
            //</remove-code>
        }

        internal static SessionConnectInfoContainer GetSessionConnectDetailInfo(System.Guid sessionId)
        {
            //<remove-code env="cyveto-rel" reason="Detailni pripojovaci info">
            Guid _sessionId = sessionId;
            return getSessionConnectDetailInfo(_sessionId);
            //</remove-code>
        }

        /// <summary>
        /// Resolves a session to its server and database. A cache hit is returned as it is, and the
        /// optional names are then ignored. On a miss, names passed in are used, otherwise the
        /// active-users row is read, otherwise the non-logged-user settings are checked. A
        /// successful miss always ends by adding an entry to the cache, so the next call for the
        /// same session is a hit.
        /// </summary>
        private static SessionConnectInfoContainer getSessionConnectDetailInfo(Guid sessionId, string dbServerName = null, string dbName = null)
        {
            //<remove-code env="cyveto-rel" reason="Detailni pripojovaci info">

            Enviroment.CheckServerCallOnly();


            var retVal = CYVETODataProviderServerOnlyCache.Instance.GetSessionConnectInfoFromCollection(sessionId);
            //z kolekce se nepodarilo nacist info pro predanou sessionId, tak to nactu z state serveru z tabulky aktualnich pripojeni
            if (retVal == null)
            {
                // The state server is asked only when both names are empty. If only one name was
                // passed, it is kept and the missing one leads to one of the specific exceptions
                // below.
                if (String.IsNullOrEmpty(dbServerName) && String.IsNullOrEmpty(dbName))
                    //nacitam informace z state serveru
                    getSessionConnectInfoFromStateServer(out dbServerName, out dbName, sessionId);

                bool useSettingsForNonLoggedUsers = false;
                if (String.IsNullOrEmpty(dbServerName) && String.IsNullOrEmpty(dbName)) //pokud z state serveru nejsou k dispozici informace
                {
                    //je definovano automaticke nacitani nastaveni server a database pro nepripojene uzivatele
                    var sspClpNULS = CYVETODataProviderServerOnlyCache.Instance.DefinedCYVETODataProvidersConnectionParamsCollection.GetNonLoggedUsersSettings();
                    // With non-logged-user settings defined, empty names are allowed and the
                    // cached entry is marked to use those settings. Without them, the exception
                    // reports the logout details if the state server remembers the user as logged
                    // out.
                    if (sspClpNULS != null)
                        useSettingsForNonLoggedUsers = true;
                    //kdyz neni, tak to je chyba
                    else
                    {
                        DeletedUserInfo dui = StateServer.GetDeletedUser(sessionId);
                        if (dui != null)
                            throw new Exception(String.Format("Uživatel {0} byl odhlášen v {1}. Přes jeho sessionId nelze provádět dotazy do databáze.", dui.UserName, dui.LogoutTime.ToShortTimeString()));
                        else
                            throw new Exception("Zadané sessionId nebylo nalezeno v uložišti odhlašených uživatelů na State serveru (důvodem může být i restartování State serveru) a NonLoggedUsersSettings není také definován.");
                    }
                }

                // Example: dbServerName "srv" with an empty dbName gives the "dbName cannot be
                // null" exception, and nothing is cached.
                if (!useSettingsForNonLoggedUsers)
                {
                    if (String.IsNullOrEmpty(dbServerName) && String.IsNullOrEmpty(dbName))
                        throw new Exception("session connect info not found");
                    else
                        if (String.IsNullOrEmpty(dbServerName))
                            throw new Exception("dbServerName cannot be null");
                        else if (String.IsNullOrEmpty(dbName))
                            throw new Exception("dbName cannot be null");
                }

                //doplnuji informace do kolekce
                retVal = CYVETODataProviderServerOnlyCache.Instance.AddSessionConnectInfoToCollection
                    (new SessionConnectPublicInfo(dbServerName, dbName, false, useSettingsForNonLoggedUsers), sessionId);
            }
            return retVal;
            //</remove-code>
        }

        //<remove-code env="cyveto-rel" reason="Detailni pripojovaci info">
        private static void getSessionConnectInfoFromStateServer(out string dbServerName, out string dbName, DBGuid sessionId)
        {
            Enviroment.CheckServerCallOnly();

            // A missing row leaves both names null, which the caller treats as "not found". A
            // DBNull column gives an empty string through ToString and is treated the same way.
            DataRow dataRow = cActiveUsersStack.GetActiveUserRow(sessionId);
            //sessionId nebylo nalezeno v seznamu aktualnich uzivatelu na state serveru
            if (dataRow == null)
            {
                dbServerName = null;
                dbName = null;
            }
            else
            {
                dbServerName = dataRow["dbServerName"].ToString();
                dbName = dataRow["dbName"].ToString();
            }
        }
        //</remove-code>
        #endregion

        public static bool IsInTransaction(DBGuid sessionId)
        {
            //<remove-code env="cyveto-rel" reason="Kontrola transakci pro predane sessionId">
            Enviroment.CheckServerCallOnly();



            // The cache answers the question. This wrapper adds only the server-call check and the
            // fixed true argument.
            if (CYVETODataProviderServerOnlyCache.Instance.ExistsCYVETODataProviderInTransactionInCollection(sessionId, true))
                return true;
            return false;
            //</remove-code>
        }
        
        #region public static DisposeItExistsCYVETODataProviderInTransactionInCollectionAndThrowException

        public static bool DisposeItExistsCYVETODataProviderInTransactionInCollectionAndThrowException(DBGuid sessionId)
        {
            //<remove-code env="cyveto-rel" reason="Kontrola a disposing transakci pro predane sessionId">
            Enviroment.CheckServerCallOnly();
            return CYVETODataProviderServerOnlyCache.Instance.DisposeItExistsCYVETODataProviderInTransactionInCollectionAndThrowException(sessionId, true);
            //</remove-code>
        }
        #endregion

        /// <summary>
        /// Every request path goes through here to get its provider. For a non-state-server
        /// instance with a session, the session's cached names replace any names passed in, which
        /// count only on a cache miss. The field useSettingsForNonLoggedUsers is updated before
        /// doCheckRights runs, so a session on non-logged-user settings skips the rights check.
        /// </summary>
        private ISSWDataProvider getCYVETODataProvider(string objectName = null, bool checkRights = true, string dbServerName = null, string dbName = null)
        {
            if (!connectToStateServer)
            {
                if (!sessionId.IsNull)
                {
                    SessionConnectInfoContainer sessionConnectInfo = getSessionConnectDetailInfo(sessionId.ToGuid(), dbServerName, dbName);
                    dbServerName = sessionConnectInfo.SessionConnectInfoObject.DBServerName;
                    dbName = sessionConnectInfo.SessionConnectInfoObject.DBName;
                    useSettingsForNonLoggedUsers = sessionConnectInfo.SessionConnectInfoObject.UseSettingsForNonLoggedUsers;
                }

                // Without a session, the names passed by the caller are the only source. Both must
                // be present unless a previous call left useSettingsForNonLoggedUsers set.
                if (!useSettingsForNonLoggedUsers)
                {
                    if (String.IsNullOrEmpty(dbServerName))
                        throw new Exception("dbServerName cannot be null");

                    if (String.IsNullOrEmpty(dbName))
                        throw new Exception("dbName cannot be null");
                }
            }

            // Rights are checked only when both this parameter and the instance field checkRights
            // are true, since doCheckRights tests the field again. An empty objectName skips the
            // check.
            if (checkRights && !String.IsNullOrEmpty(objectName))
                doCheckRights(objectName);

            // The cache is keyed by server, database and session here. Later calls reach the same
            // session's TransactionInfo through the provider returned from this call.
            return CYVETODataProviderServerOnlyCache.Instance.GetCYVETODataProvider(dbServerName, dbName, sessionId, connectToStateServer, useSettingsForNonLoggedUsers);
        }

        public string GetConnectionString()
        {
            ISSWDataProvider cyvetoDataProvider;
            bool checkRights = false;
            // Passes no object name and no rights check, so any session that resolves to a server
            // and database can obtain its connection string.
            cyvetoDataProvider = getCYVETODataProvider(null, checkRights);
            return cyvetoDataProvider.GetConnectionString();
        }

        #region GetAvailableOnlyThumbprintsForLogin
        /// <summary>
        /// Returns null when thumbPrints is null or when the result has no table. Otherwise it
        /// returns the thumbPrint column of the first result table, in row order.
        /// </summary>
        public List<string> GetAvailableOnlyThumbprintsForLogin(IEnumerable<string> thumbPrints, string dbServerName, string dbName)
        {
            List<string> retVal = null;

            if (thumbPrints != null)
            {
                // Rights are not checked for this lookup; the instance field is left as it is.
                bool checkRights = false;

                CYVETODataProviderRequestParams internalSspRequestParams;
                CYVETODataProviderReturnValue sspReturnValueDs;

                // The explicit server and database names matter only when this instance has no
                // session, or when its session is not yet cached.
                ISSWDataProvider cyvetoDataProvider = getCYVETODataProvider(null, checkRights, dbServerName, dbName);
                internalSspRequestParams = new CYVETODataProviderRequestParams();

                internalSspRequestParams.ObjectName = "GetAvailableOnlyThumbprintsForLogin";
                internalSspRequestParams.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Text;
                //Prenost vice certifikatu najednou
                internalSspRequestParams.SetParam("thumbPrints", "<t>" + String.Join("</t><t>", thumbPrints) + "</t>");
                sspReturnValueDs = cyvetoDataProvider.GetData(internalSspRequestParams);

                if (sspReturnValueDs != null && sspReturnValueDs.ResultDataset != null && sspReturnValueDs.ResultDataset.Tables.Count > 0)
                    retVal = sspReturnValueDs.ResultDataset.Tables[0].AsEnumerable().Select(s => s.Field<string>("thumbPrint")).ToList();
            }
            return retVal;
        }
        #endregion

        public DataSet LoginLoadSchema(string dbServerName, string dbName)
        {
            // A fresh Guid is sent as the id. The server and database are given explicitly because
            // no session exists yet at login.
            return loadExecute("cLogin", Guid.NewGuid(), "cLogin", "LoadSchema", null, null, null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Text, dbServerName, dbName);
        }

        public DataSet NactiParametryPrekladLDAP(string dbServerName, string dbName)
        {
            return loadExecute("cSVPrevodniTabulkaLDAP", null, "cSVPrevodniTabulkaLDAP", "ServerLoad", null, null,
                               null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Text, dbServerName, dbName);
        }

        public bool LoginSave(string dbServerName, string dbName, ref DataSet dataSet)
        {
            bool retVal;

            // Save runs with isDefault true, so the first table's name is used and new rows get
            // their ids from setGuid before insert.
            retVal = save("cLogin", ref dataSet, "cLogin", null, true, dbServerName, dbName);
            if (retVal)
            {
                // The new row's id, created in setGuid, becomes this instance's session id. The
                // row can still be read after AcceptChanges.
                sessionId = (Guid)dataSet.Tables[0].Rows[0]["id"];
                // Caches the connection info under the new session id, so later calls on any
                // instance with this id resolve without asking the state server.
                CYVETODataProviderServerOnlyCache.Instance.AddSessionConnectInfoToCollection(new SessionConnectPublicInfo(dbServerName, dbName, false, false), sessionId.ToGuid());
            }
            return retVal;
        }

        public void LoginDelete()
        {
            if (sessionId.IsNull)
                throw new Exception("sessionId cannot be null");

            // Deletes the login row whose id is the session id itself, going through Delete and so
            // through the rights check for "cLogin".
            Delete("cLogin", sessionId, "cLogin");
        }

        public DataSet LoadDataSet(string objectName, DBGuid id, string className, string nonGuidID = null, string where = null, CYVETODataProviderRequestAdditionalParams parameters = null)
        {
            // Runs a load with base method "ServerLoad". The where text is sent as a separate
            // "where" parameter and has doubled quotes collapsed during conversion.
            return loadExecute(objectName, id, className, "ServerLoad", nonGuidID, where, parameters);
        }

        public DataSet Execute(string objectName, DBGuid id, string className, string nonGuidID = null, string where = null, CYVETODataProviderRequestAdditionalParams parameters = null)
        {
            // Same as LoadDataSet, except the request is sent as a stored procedure execution with
            // base method "Execute".
            return loadExecute(objectName, id, className, "Execute", nonGuidID, where, parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureExec);
        }

        /// <summary>
        /// Builds a GetData request and returns its ResultDataset. dbServerName and dbName reach
        /// getCYVETODataProvider only through the login loaders. Every other caller relies on the
        /// session to supply them.
        /// </summary>
        private DataSet loadExecute(string objectName, DBGuid id, string className, string baseMethodName, string nonGuidID = null, string where = null,
            CYVETODataProviderRequestAdditionalParams parameters = null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Text,
            string dbServerName = null, string dbName = null)
        {
            CYVETODataProviderRequestParams sspRequestParams = new CYVETODataProviderRequestParams
            {
                CommandType = commandType,
                ObjectName = objectName,
                ClassName = className ?? "n/a",
                BaseMethodName = baseMethodName,
                Parameters = parameters
            };
            // A non-null id wins. Otherwise nonGuidID is used if present, and DBNull otherwise.
            // For example, a null id with nonGuidID "ABC" sends "ABC".
            sspRequestParams.SetParam("id", id.IsNull ? (!String.IsNullOrEmpty(nonGuidID) ? nonGuidID : (object)DBNull.Value) : id.ToGuid());
            sspRequestParams.SetParam("sessionid", sessionId.IsNull ? DBNull.Value : (object)sessionId.ToGuid());
            // An empty where is left out entirely rather than sent as DBNull.
            if (!String.IsNullOrEmpty(where))
                sspRequestParams.SetParam("where", where);
            return executeRequest(CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData, sspRequestParams, dbServerName, dbName).ResultDataset;
        }



        public bool SaveDataSet(string objectName, ref DataSet dataSet, string className, string tableName = null, bool isDefault = true, IDirectSQL _objektProSQL = null)
        {
            return save(objectName, ref dataSet, className, tableName, isDefault, _objektProSQL: _objektProSQL);
        }

        /// <summary>
        /// Writes added and modified rows one stored-procedure call per row, with inserts before
        /// updates. Deleted rows are not sent. On success the DataSet's changes are accepted and
        /// the result is true if at least one row was executed. On any failure the changes are
        /// rejected and the exception is rethrown.
        /// </summary>
        private bool save(string objectName, ref DataSet dataSet, string className, string tableName = null, bool isDefault = true, string dbServerName = null, string dbName = null, IDirectSQL _objektProSQL = null)
        {
            bool retval = false;

            if (dataSet.HasChanges(DataRowState.Modified) || dataSet.HasChanges(DataRowState.Added))
            {
                DateTime t0 = DateTime.Now;

                // With isDefault true, any tableName argument is replaced by the first table's
                // name.
                if (isDefault)
                    tableName = dataSet.Tables[0].TableName;

                bool saveAdded = false;
                bool saveModified = false;
                DataSet addedDataSet = null;
                DataSet modifiedDataSet = null;

                if (dataSet.HasChanges(DataRowState.Added))
                {
                    // Ids and lastVersion are filled in before GetChanges, because GetChanges
                    // copies the rows and later edits to dataSet would not reach the copy.
                    setGuid(dataSet, tableName);
                    addedDataSet = dataSet.GetChanges(DataRowState.Added);
                    if (addedDataSet != null && addedDataSet.Tables.Count > 0 && addedDataSet.Tables[0].Rows.Count > 0)
                        saveAdded = true;
                }

                if (dataSet.HasChanges(DataRowState.Modified))
                {
                    // Versions are raised before the copy for the same reason, so the update
                    // procedures receive the incremented lastVersion.
                    incLastVersion(dataSet, tableName);
                    modifiedDataSet = dataSet.GetChanges(DataRowState.Modified);
                    if (modifiedDataSet != null && modifiedDataSet.Tables.Count > 0 && modifiedDataSet.Tables[0].Rows.Count > 0)
                        saveModified = true;
                }


                CYVETODataProviderRequestParams sspRequestParams = new CYVETODataProviderRequestParams();
                sspRequestParams.Parameters = new CYVETODataProviderRequestAdditionalParams();
                sspRequestParams.ObjectName = objectName;
                sspRequestParams.ClassName = className ?? "n/a";
                // Records which kinds of statements run. For example, added and modified rows
                // together give "ServerSave [insert, update]", and only added rows give
                // "ServerSave [insert]".
                sspRequestParams.BaseMethodName = "ServerSave [" + (saveAdded ? "insert" : "") + (saveAdded && saveModified ? ", " : "") + (saveModified ? "update" : "") + "]";

                try
                {
                    #region invoke databaze.dll methods
                    if (saveAdded || saveModified)
                    {
                        // Only this path checks rights, for objectName. The provider is stored in
                        // the field so the kill handler and the error recorder can reach it while
                        // rows are written.
                        cyvetoDataProvider = getCYVETODataProvider(objectName, true, dbServerName, dbName);
                        try
                        {
                            killProcessEvent +=
                                    new killProcessDelegate(CYVETODataProviderServerOnly_killProcessEvent);

                            if (saveAdded)
                            {
                                sspRequestParams.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureInsert;
                                currentObjectName = sspRequestParams.FullObjectName;

                                foreach (DataRow row in addedDataSet.Tables[0].Rows)
                                {
                                    // fillParametresForSave replaces the whole Parameters object
                                    // for each row, so ObjektProSQL has to be assigned again after
                                    // it, on every iteration.
                                    fillParametresForSave(sspRequestParams, row);
                                    sspRequestParams.Parameters.ObjektProSQL = _objektProSQL;
                                    cyvetoDataProvider.ExecuteNonQuery(sspRequestParams);

                                    retval = true;
                                }
                            }
                            if (saveModified)
                            {
                                sspRequestParams.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureUpdate;

                                currentObjectName = sspRequestParams.FullObjectName;
                                foreach (DataRow row in modifiedDataSet.Tables[0].Rows)
                                {
                                    fillParametresForSave(sspRequestParams, row);
                                    sspRequestParams.Parameters.ObjektProSQL = _objektProSQL;
                                    cyvetoDataProvider.ExecuteNonQuery(sspRequestParams);

                                    retval = true;
                                }
                            }
                        }
                        catch
                        {
                            // Records the failing command text while the provider field is still
                            // set. The finally block below clears it.
                            setLastExecErrorSqlCommand(sspRequestParams);

                            throw;
                        }
                        finally
                        {
                            // The nested finally clears the provider field even if removing the
                            // event handler throws.
                            try
                            {
                                currentObjectName = null;
                                killProcessEvent -= new killProcessDelegate(CYVETODataProviderServerOnly_killProcessEvent);
                            }
                            finally
                            {
                                cyvetoDataProvider = null;
                            }
                        }
                    }
                    #endregion //invoke databaze.dll methods

                    // Marks every row Unchanged, so a repeated save does not send the same rows
                    // again.
                    dataSet.AcceptChanges();
                }
                catch
                {
                    // Undoes pending edits, including the new ids and lastVersion values set
                    // above. Rows already sent before the failure are not undone in the database
                    // by this call.
                    dataSet.RejectChanges();
                    throw;
                }
            }
            return retval;
        }

        #region incLastVersion
        /// <summary>
        /// For each modified row of the named table, sets lastVersion to one more than its current
        /// value, or to 1 if it is DBNull. For example, 4 becomes 5.
        /// </summary>
        private void incLastVersion(DataSet ds, string tableName)
        {
            int iNewLastVersion = 0;
            foreach (DataRow row in ds.Tables[tableName].AsEnumerable().Where(w => w.RowState == DataRowState.Modified))
            {
                if (row["lastVersion"] == Convert.DBNull)
                    iNewLastVersion = 1;
                else
                    iNewLastVersion = ((int)row["lastVersion"]) + 1;

                row["lastVersion"] = iNewLastVersion;
            }

        }
        #endregion

        #region setGuid
        /// <summary>
        /// For added rows, a missing id gets a new Guid while an id that is already set is kept.
        /// lastVersion is always reset to 1.
        /// </summary>
        private void setGuid(DataSet ds, string tableName)
        {
            foreach (DataRow row in ds.Tables[tableName].AsEnumerable().Where(w => w.RowState == DataRowState.Added))
            {
                if (row["id"] == DBNull.Value)
                    row["id"] = Guid.NewGuid();
                row["lastVersion"] = 1;
            }
        }
        #endregion

        #region convertParametersDataTypes
        /// <summary>
        /// Replaces wrapper values such as DBString, DBGuid, DBBool, DBDateTime, DBDecimal and
        /// DBInt with plain values, or with DBNull when they hold null. Values of any other type
        /// pass through unchanged, apart from the quote handling for where, select and join.
        /// </summary>
        private void convertParametersDataTypes(CYVETODataProviderRequestParams parameters)
        {
            if (parameters.Parameters != null && parameters.Parameters.Count > 0)
            {
                // The keys are copied into an array first, so values can be reassigned without
                // changing a collection that is being enumerated.
                string[] keys = new string[parameters.Parameters.Count];
                parameters.Parameters.Keys.CopyTo(keys, 0);

                foreach (string key in keys)
                {
                    object parameterValue = parameters.Parameters[key];
                    if (parameterValue != null && parameterValue != DBNull.Value)
                    {
                        // Each test below sees the value left by the previous one. After a
                        // conversion the value is no longer a wrapper, so at most one branch
                        // changes it.
                        if (parameterValue is DBString)
                        {
                            if (((DBString)parameterValue).IsNull)
                                parameterValue = DBNull.Value;
                            else
                                parameterValue = ((DBString)parameterValue).ToString();
                        }
                        if (parameterValue is DBGuid)
                        {
                            if (((DBGuid)parameterValue).IsNull)
                                parameterValue = DBNull.Value;
                            else
                            {
                                // A 38-character text form is taken to be a braced Guid.
                                // Characters 1 to 36 are sent as a string without the braces. Any
                                // other form is sent as a Guid.
                                if (((DBGuid)parameterValue).ToString().Length == 38)
                                    parameterValue = ((DBGuid)parameterValue).ToString().Substring(1, 36);
                                else
                                    parameterValue = ((DBGuid)parameterValue).ToGuid();
                            }
                        }
                        if (parameterValue is DBBool)
                        {
                            if (((DBBool)parameterValue).IsNull)
                                parameterValue = DBNull.Value;
                            else
                                parameterValue = ((DBBool)parameterValue).ToBoolean();
                        }
                        if (parameterValue is DBDateTime)
                        {
                            if (((DBDateTime)parameterValue).IsNull)
                                parameterValue = DBNull.Value;
                            else
                                parameterValue = ((DBDateTime)parameterValue).ToDateTime();
                        }
                        if (parameterValue is DBDecimal)
                        {
                            if (((DBDecimal)parameterValue).IsNull)
                                parameterValue = DBNull.Value;
                            else
                                parameterValue = ((DBDecimal)parameterValue).ToDecimal();
                        }
                        if (parameterValue is DBInt)
                        {
                            if (((DBInt)parameterValue).IsNull)
                                parameterValue = DBNull.Value;
                            else
                                parameterValue = ((DBInt)parameterValue).ToInt32();
                        }
                        // Keys are matched after trimming and lowercasing, so " Where " counts
                        // too. Example: "name = ''x''" becomes "name = 'x'".
                        if (parameterValue != null && parameterValue != DBNull.Value && (key.ToLower().Trim() == "where" || key.ToLower().Trim() == "select" || key.ToLower().Trim() == "join"))
                        {
                            parameterValue = parameterValue.ToString().Replace("''", "'");
                        }
                        parameters.Parameters[key] = parameterValue;
                    }
                }
            }
        }
        #endregion

        #region doCheckRights
        /// <summary>
        /// Returns without checking when AvTrace.TestujuAppleDatabazi is true, for state-server
        /// connections, for non-logged-user settings, when the checkRights field is false, and for
        /// objects that AccessRights.IsNoCheckRightsObject lists.
        /// </summary>
        private void doCheckRights(string objectName)
        {
            if (!AvTrace.TestujuAppleDatabazi)
            {
                if (!connectToStateServer && !useSettingsForNonLoggedUsers && checkRights)
                {
                    if (!AccessRights.IsNoCheckRightsObject(objectName))
                    {
                        AccessRights accessRights = AccessRightsStack.GetRights(sessionId, objectName); // kontrola prav uzivatele
                        // Missing rights are an error only for a real session. Without a session
                        // the call is allowed through.
                        if (accessRights == null)
                        {
                            if (!sessionId.IsNull)
                                throw new Exception("Chyba: Přístup nezjištěn: AccessRights is null.");
                        }
                        else
                            if (accessRights.IsAccessDeny(objectName))
                                throw new AccessDeniedException("Chyba: Přístup odmítnut (" + objectName + ").");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds fresh parameters for one row: the session id, plus one definition per column that
        /// is not read-only, holding the column's name, the row's value and the column's data type.
        /// The result then goes through the same conversion as other requests.
        /// </summary>
        private void fillParametresForSave(CYVETODataProviderRequestParams parameters, DataRow row)
        {
            parameters.Parameters = null;
            parameters.SetParam("sessionid", sessionId.IsNull ? DBNull.Value : (object)sessionId.ToGuid());
            DataTable table = row.Table;
            foreach (DataColumn column in table.Columns)
                if (!column.ReadOnly)
                    parameters.SetParam(column.ColumnName, new SSWDPRequestAddParamsDefinition(column.ColumnName, row[column], column.DataType));
            convertParametersDataTypes(parameters);
        }

        /// <summary>
        /// Queues a history item to be written at commit time instead of now. This requires an open
        /// transaction on the session's provider, and the list is created when the first item is
        /// queued.
        /// </summary>
        public void AddHistoryForLateSave(Guid businessObject_id, SmallHistoricItem shi)
        {
            ISSWDataProvider cyvetoDataProvider;
            bool checkRights = false;
            cyvetoDataProvider = getCYVETODataProvider(null, checkRights);
            if (cyvetoDataProvider.TransactionInfo == null)
                throw new Exception("Nelze ukládat odloženou historii bez transakce.");
            else
            {
                if (cyvetoDataProvider.TransactionInfo.HistoryCommandsLate == null)
                    cyvetoDataProvider.TransactionInfo.HistoryCommandsLate = new List<CYVETOTransactionInfo.LateHistoryRecord>();

                cyvetoDataProvider.TransactionInfo.HistoryCommandsLate.Add(new CYVETOTransactionInfo.LateHistoryRecord()
                {
                    BusinessObject_id = businessObject_id,
                    HistoricItem = shi
                });
            }
        }

        /// <summary>
        /// Drops every queued history item for the business object. Nothing happens when no item
        /// has been queued yet.
        /// </summary>
        public void RemoveHistoryRecordsForLateSave(Guid businessObject_id)
        {
            ISSWDataProvider cyvetoDataProvider;
            bool checkRights = false;
            cyvetoDataProvider = getCYVETODataProvider(null, checkRights);
            if (cyvetoDataProvider.TransactionInfo == null)
                throw new Exception("Nelze ukládat odloženou historii bez transakce.");
            else
            {
                if (cyvetoDataProvider.TransactionInfo.HistoryCommandsLate != null)
                    cyvetoDataProvider.TransactionInfo.HistoryCommandsLate.RemoveAll(r => r.BusinessObject_id == businessObject_id);
            }
        }


        /// <summary>
        /// Requires either a Guid id or a nonGuidID. The id follows the same choice as in
        /// loadExecute. The delete is sent through executeRequest, so the rights check and the kill
        /// subscription apply to it.
        /// </summary>
        public void Delete(string objectName, DBGuid id, string className, string nonGuidID = null, IDirectSQL objektProSQL = null)
        {
            if (id.IsNull && String.IsNullOrEmpty(nonGuidID))
                throw new Exception("both parameters id and nonGuidID cannot be null");

            CYVETODataProviderRequestParams sspRequestParams = new CYVETODataProviderRequestParams();
            sspRequestParams.ObjectName = objectName;
            sspRequestParams.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedureDelete;
            sspRequestParams.SetParam("id", id.IsNull ? (!String.IsNullOrEmpty(nonGuidID) ? nonGuidID : (object)DBNull.Value) : id.ToGuid());
            sspRequestParams.SetParam("sessionid", sessionId.IsNull ? DBNull.Value : (object)sessionId.ToGuid());
            sspRequestParams.ClassName = className ?? "n/a";
            sspRequestParams.BaseMethodName = "ServerDelete";
            // Parameters already exists here because SetParam was called above, so ObjektProSQL
            // can be set on it directly.
            sspRequestParams.Parameters.ObjektProSQL = objektProSQL;
            executeRequest(CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery, sspRequestParams);
        }

        /// <summary>
        /// Checks the arguments once, then raises the static event. Every instance with a request
        /// in flight decides on its own, in its handler, whether to kill its provider's work.
        /// </summary>
        public void KillProcess(CYVETODataProviderKillProcessParams killParameters)
        {
            if (killParameters == null)
                throw new Exception("parameters cannot be null");

            if (!killParameters.AllForAllSessionIds && killParameters.SessionId.IsNull)
                throw new Exception("AllForAllSessionIds cannot be false and at the same time SessionId cannot be null");

            if (killProcessEvent != null)
                killProcessEvent(killParameters);
        }

        /// <summary>
        /// Runs on each subscribed instance. The kill applies to all sessions, to this session when
        /// AllForSessionId is set, or to this session's running object when its name matches. Only
        /// the provider field of the instance in question is asked to stop.
        /// </summary>
        private void CYVETODataProviderServerOnly_killProcessEvent(CYVETODataProviderKillProcessParams killParameters)
        {
            bool doit = (killParameters != null);
            if (!doit)
                throw new Exception("parameters cannot be null");
            else
                doit = (killParameters.AllForAllSessionIds || !killParameters.SessionId.IsNull);

            if (!doit)
                throw new Exception("AllForAllSessionIds cannot be false and at the same time SessionId cannot be null");

            DBBool killIt = killParameters.AllForAllSessionIds;

            //pokud neni povoleno kill process pro vsechny sessionId, zkusim, zda je povoleno pouze pro tudiz session
            if (!killIt)
            {
                DBBool forCurrentSessionId = killParameters.AllForSessionId;
                // Example: AllForSessionId true with a SessionId equal to this instance's session
                // kills it, while a different SessionId leaves it running.
                forCurrentSessionId = forCurrentSessionId && (killParameters.SessionId == sessionId);

                killIt |= forCurrentSessionId;
            }

            //pokud stale neni udelano kill process, zkusim, zda je povoleno pouze pro tento objekt
            if (!killIt)
            {
                // Names are compared after trimming and lowercasing, with null treated as empty. "
                // Foo " therefore matches a current object "foo".
                DBBool forCurrentObject = (killParameters.KillOnlyObjecName ?? "").Trim().ToLower() == (currentObjectName ?? "").Trim().ToLower();
                forCurrentObject = forCurrentObject && (killParameters.SessionId == sessionId);
                killIt |= forCurrentObject;
            }

            // doit becomes false exactly when a kill was decided, so the branch below runs only
            // for matching instances whose provider is still set.
            doit = !killIt;
            if (!doit)
            {
                doit = (cyvetoDataProvider != null); //pokud objekt existuje
                if (doit)
                {
                    cyvetoDataProvider.KillProcess(killParameters);
                }
            }
        }

        private List<SmallHistoricItem> historicItems { get; set; }

      

        
        #region BeginTransaction, CommitTransaction, RollbackTransaction
        /// <summary>
        /// Starts a transaction on the session's provider without a rights check. TransactionInfo
        /// is what AddHistoryForLateSave and CommitTransaction later read.
        /// </summary>
        public void BeginTransaction(CYVETODataProviderTranParams parameters, string className)
        {
            ISSWDataProvider cyvetoDataProvider;

            bool checkRights = false;
            cyvetoDataProvider = getCYVETODataProvider(null, checkRights);
            cyvetoDataProvider.BeginTransaction(parameters);
        }

        public void CommitTransaction(string className)
        {
            ISSWDataProvider cyvetoDataProvider;

            bool checkRights = false;
            cyvetoDataProvider = getCYVETODataProvider(null, checkRights);

            DateTime t0;

            t0 = DateTime.Now;

            // skutecne potvrzujeme transakci pouze 1x (pocet je daný v DataProviderOnly) + hodim data do historie
            if (cyvetoDataProvider.TransactionInfo != null
                && cyvetoDataProvider.TransactionInfo.TransactionCout == 1
                && cyvetoDataProvider.TransactionInfo.HistoryCommandsLate != null
                && cyvetoDataProvider.TransactionInfo.HistoryCommandsLate.Count > 0)
            {
                // ulozeni do History
                SmallBaseObject.SaveListBulkViaXML(cyvetoDataProvider.TransactionInfo.HistoryCommandsLate.Select(s => s.HistoricItem as SmallHistoricItem),
                    saveListBulkViaXMLRules: SmallBaseObject.SaveListBulkViaXMLRulesEnum.PokudXMLAPrepsanyServerSaveNeboCheckBeforeSaveServerTakException);
                cyvetoDataProvider.TransactionInfo.HistoryCommandsLate = null;
            }

            // Commit is forwarded on every call, whatever the count. The history block above runs
            // only when the count is 1.
            cyvetoDataProvider.CommitTransaction();
        }

        public void RollbackTransaction(string className)
        {
            ISSWDataProvider cyvetoDataProvider;

            bool checkRights = false;
            cyvetoDataProvider = getCYVETODataProvider(null, checkRights);

            DateTime t0;

            // Drops the queued history before rolling back, so those records are never written.
            if (cyvetoDataProvider.TransactionInfo != null)
                cyvetoDataProvider.TransactionInfo.HistoryCommandsLate = null; // pri rollbacku je vsechno zapomenuto

            t0 = DateTime.Now;

            cyvetoDataProvider.RollbackTransaction();
        }
        #endregion BeginTransaction, CommitTransaction, RollbackTransaction




        /// <summary>
        /// These public entry points set no server or database names, so the session alone decides
        /// where the request goes, and the rights check always applies to ObjectName.
        /// </summary>
        public CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters)
        {
            return executeRequest(CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData, parameters);
        }

        public CYVETODataProviderReturnValue GetRowsCount(CYVETODataProviderRequestParams parameters)
        {
            return executeRequest(CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount, parameters);
        }

        public void ExecuteNonQuery(CYVETODataProviderRequestParams parameters)
        {
            executeRequest(CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery, parameters);
        }

        /// <summary>
        /// Shared path for every non-save request. It fills in missing id and sessionId parameters,
        /// converts wrapper values, gets the provider with a rights check, and subscribes to the
        /// kill event around the call. Both the provider field and currentObjectName are reset on
        /// every exit.
        /// </summary>
        private CYVETODataProviderReturnValue executeRequest(CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum requestAction, CYVETODataProviderRequestParams parameters,
            string dbServerName = null, string dbName = null)
        {
            CYVETODataProviderReturnValue retVal = null;
            DateTime t0;
            t0 = DateTime.Now;

            // Adds id as DBNull only if no spelling "id", "Id" or "ID" is present. A key with any
            // other capitalisation still gets a second "id" entry.
            if (parameters.Parameters == null || (!parameters.Parameters.ContainsKey("id") && !parameters.Parameters.ContainsKey("Id") && !parameters.Parameters.ContainsKey("ID")))
                parameters.SetParam("id", DBNull.Value);

            if (parameters.Parameters == null || (!parameters.Parameters.ContainsKey("sessionId") && !parameters.Parameters.ContainsKey("sessionid") && !parameters.Parameters.ContainsKey("sessionID")))
                parameters.SetParam("sessionId", DBNull.Value);

            convertParametersDataTypes(parameters);

            string baseMethodName = parameters.BaseMethodName;
            parameters.BaseMethodName = baseMethodName;

            // Runs before the try block, so rights or session errors propagate without recording
            // error text and without a kill subscription.
            cyvetoDataProvider = getCYVETODataProvider(parameters.ObjectName, true, dbServerName, dbName);

            try
            {
                currentObjectName = parameters.FullObjectName;

                killProcessEvent +=
                        new killProcessDelegate(CYVETODataProviderServerOnly_killProcessEvent);

                switch (requestAction)
                {
                    case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData:
                        retVal = cyvetoDataProvider.GetData(parameters);

                        #region sw kontrola na duplicity v jmenou sloupcu
                        // The duplicate-name check runs only when Enviroment.JsemNaProseku()
                        // returns true, and only on tables with more than one column.
                        if (Enviroment.JsemNaProseku())
                            if (retVal.ResultDataset != null && retVal.ResultDataset.Tables != null && retVal.ResultDataset.Tables.Count > 0)
                            {
                                foreach (DataTable tableef in retVal.ResultDataset.Tables)
                                    if (tableef.Columns.Count > 1)
                                    {
                                        List<string> sameColNames = null;
                                        List<string> colNames = new List<string>();
                                        foreach (DataColumn col in tableef.Columns)
                                        {
                                            // A name is reported once, however often it repeats.
                                            // For example, columns id, name, id give "id".
                                            if (colNames.Contains(col.ColumnName))
                                            {
                                                if (sameColNames == null)
                                                    sameColNames = new List<string>();
                                                if (!sameColNames.Contains(col.ColumnName))
                                                    sameColNames.Add(col.ColumnName);
                                            }
                                            colNames.Add(col.ColumnName);
                                        }
                                        if (sameColNames != null)
                                        {
                                            string s = null;
                                            foreach (string sCol in sameColNames)
                                                s = s + sCol + ", ";
                                            // Removes the trailing ", " left by the loop, so "id,
                                            // " becomes "id".
                                            s = s.Trim().Trim(',');
                                            throw new Exception("Procedura '" + parameters.FullObjectName + "' vrací více sloupců se stejným názvem (" + s +
                                                "), toto není přípustné.");
                                        }
                                    }
                            }
                        #endregion
                        break;
                    case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetRowsCount:
                        retVal = cyvetoDataProvider.GetRowsCount(parameters);
                        break;
                    case CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery:
                        cyvetoDataProvider.ExecuteNonQuery(parameters);
                        break;
                }
            }
            catch (ObjectDisposedException ex)
            {
                //vyjimka object disposed se muze stat pokud je uzivatelska pipa ukoncene pri startu reportu
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
            catch
            {
                // This must run before the finally block clears cyvetoDataProvider, because
                // setLastExecErrorSqlCommand reads the failing request text from it.
                setLastExecErrorSqlCommand(parameters);

                throw;
            }
            finally
            {
                try
                {
                    currentObjectName = null;
                    killProcessEvent -= new killProcessDelegate(CYVETODataProviderServerOnly_killProcessEvent);
                }
                finally
                {
                    cyvetoDataProvider = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Stores the provider's last failing request text on the session's cached info, where
        /// later code can read it. Nothing is stored without a session, without an active provider,
        /// or when the session is not in the cache.
        /// </summary>
        private void setLastExecErrorSqlCommand(CYVETODataProviderRequestParams parameters)
        {
            //<remove-code env="cyveto-rel" reason="Nelze provadet CYVETODataProviderServerOnly.CreateCommand klientovi">
            if (!sessionId.IsNull && cyvetoDataProvider != null)
            {
                var sspInfo = CYVETODataProviderServerOnlyCache.Instance.GetSessionConnectInfoFromCollection(sessionId.ToGuid());
                if (sspInfo != null)
                    sspInfo.LastExecErrorSqlCommand = cyvetoDataProvider.GetLastExecErrorRequestText();
            }
            //</remove-code>
        }
    }

    #endregion
}
