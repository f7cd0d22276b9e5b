/*
 * Keeps database tables cached in memory for a state server and serves row reads, writes and
 * deletes from that cache. Tables are loaded on first use into the shared seznamTabulek map, and
 * each view is sorted by "id" so rows are looked up by id. Every change sets the necoSeZmenilo
 * flag. A 20-second timer, started by the first InitializeTable call, then writes deletions and
 * the remaining changes back to the database. A compare-and-set semaphore is built on the
 * "cSemafor" and "cSemaforData" tables, and a few helpers query the message tables. Most steps
 * take the single static locker, which serializes access to the cached tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.CYVETODataProviders;
using System.Timers;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.Servis;

using System.Security.Cryptography;
using static CYVETO.MileRio.CYVETODataCommunication;


namespace CYVETO.Sys
{
    [ServerSide(ServerMode.StateServer)]
    class innerStateServerSingl
    {

        #region fields

        /// <summary>
        /// Shared by all instances and configured only once, in nastartujTajmr.
        /// </summary>
        static System.Timers.Timer saveTimer = new System.Timers.Timer();
        /// <summary>
        /// Holds copies of deleted rows, keyed by a DBGuid built from the deleted id's string form.
        /// DeleteDataRow fills it for any table and GetDeletedUser reads it; nothing in this class
        /// removes entries.
        /// </summary>
        static Dictionary<DBGuid, DataRow> deletedUsers = new Dictionary<DBGuid, DataRow>();

        // pouzivase pri SELECT a jednotlivych DataRow
        static object locker = new object();

        /// <summary>
        /// Stays true until the first nastartujTajmr call, so the Elapsed handler is attached only
        /// once.
        /// </summary>
        static bool pannaTajmr = true;
        #endregion



        #region metody primo vyvolavane v InnerStateServer

        /// <summary>
        /// After the first call, later calls only make sure the table is cached, because
        /// nastartujTajmr does nothing once pannaTajmr is false.
        /// </summary>
        [MethodSingl]
        public void InitializeTable(string tableName)
        {
            // pri spusteni stateserveru nacte aspon jednu tabulku
            getDataTableFromSQL(tableName);

            nastartujTajmr();
        }

        /// <summary>
        /// Pairs each SemaforKey with the fixed id of its cSemafor row; keyToId scans this array,
        /// and a key missing from it makes every semaphore call throw.
        /// </summary>
        static object[][] keyAndId = new object[][] {
            new object[] { StateServer.SemaforKey.EDS_Import, "b8fa080a-e387-4321-8cc9-3fa5a23f0862" },
            new object[] { StateServer.SemaforKey.EDS_OdlozenyImport, "ef8d7f9f-4ed7-4b8f-965a-bf4e510cb190" }, 


            new object[] { StateServer.SemaforKey.Semafor_test, "fa718db3-a6c5-49d4-b045-521cdc9086d2" },
            new object[] { StateServer.SemaforKey.IISSP_Import, "0efa1144-1186-4f6f-bea3-ce8d43ee9dcd" },
            new object[] { StateServer.SemaforKey.EDS_PrenosBanka, "926372BE-C4B9-4E08-BF1C-B085F9D68696" },
            new object[] { StateServer.SemaforKey.SynchroDat, "09B0A492-BA3E-402B-9BCD-8CF6CEDA205C" },

            new object[] { StateServer.SemaforKey.VS_MesicniPridaniNaroku, "ee951d61-c07d-4989-b915-6c9f715b7c11" },//pouziva se pri hromadnem pridavani narokun 
            new object[] { StateServer.SemaforKey.RT_Uzaverka, "47418D64-D13B-4A3D-AAA7-38993E7DFAA4" },//pouziva se k uzavericim dennim operacim pro zamek aby nemohli zaroven probihat

        };

        [MethodSingl]
        public System.Data.DataSet GetDataRow(string tableName, object klic)
        {
            // nacte DataRow s daty tabulky tableName identifikovany pomoci klice
            // pokud radek neexistuje vrati se prazdny DataSet

            DataTable loadTable;
            DataRowView[] drvs;

            loadTable = getDataTableFromSQL(tableName);
            // FindRows searches the view's sort key, which getDataTableFromSQL sets to "id", so
            // klic must be comparable with the id column's type.
            drvs = loadTable.DefaultView.FindRows(klic);
            DataRow loadRow = null;
            if ((drvs != null) && (drvs.Length > 0)) {
                // Only the first match is used; ids are expected to be unique.
                loadRow = drvs[0].Row;
            }
            return StateServer.getDataSetFromDataRow(loadRow);
        }

        /// <summary>
        /// Same lookup as the two-argument overload, but with new_row true a missing id yields a
        /// blank row with the table's schema instead of no row.
        /// </summary>
        [MethodSingl]
        public System.Data.DataSet GetDataRow(string tableName, object klic, bool new_row)
        {
            // nacte DataRow s daty tabulky tableName identifikovany pomoci klice
            // pokud radek neexistuje je podle parametru new_row vytvoren novy DataRow

            DataTable loadTable;
            DataRowView[] drvs;

            loadTable = getDataTableFromSQL(tableName);
            drvs = loadTable.DefaultView.FindRows(klic);
            DataRow loadRow = null;
            if ((drvs != null) && (drvs.Length > 0))
            {
                loadRow = drvs[0].Row;
            }
            else
            {
                if (new_row)
                {
                    // NewRow gives a detached row that is not added to loadTable; it is stored
                    // only when the caller sends it back through InsertUpdateDataRow, as
                    // NastavSemaforVizPuvodni does.
                    loadRow = loadTable.NewRow();
                }
            }
            return StateServer.getDataSetFromDataRow(loadRow);
        }

        /// <summary>
        /// If no row has the key, nothing changes and necoSeZmenilo stays unset; a columnName the
        /// table lacks makes the DataRow indexer throw.
        /// </summary>
        [MethodSingl]
        public void SetValue(string tableName, string columnName, object klic, object value)
        {
            // zmeni hodnotu konkretniho DataRow v tabulce tableName
            // Identifikuje se klic

            DataTable loadTable = getDataTableFromSQL(tableName);
            DataRowView[] drvs;
            lock (locker)
            {
                drvs = loadTable.DefaultView.FindRows(klic);
                if ((drvs != null) && (drvs.Length > 0))
                {
                    drvs[0].Row[columnName] = value;

                    // For the active-user table only, and only when Enviroment.LogujOdhlasovani is
                    // set, each change is appended as one line to odhlasovani.txt in the app path;
                    // the empty catch keeps a failed write from undoing the update.
                    if (tableName == "stsAktivniUzivatel") {
                        try {
                            if (Enviroment.LogujOdhlasovani) System.IO.File.AppendAllText(System.IO.Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("SetValue now: {0} | tableName: {1} | columnName: {2} | klic: {3} | value: {4} | drvs.Length: {5} | MachineName: {6} | UserName: {7} | GetAppPath: {8} | CurrentDirectory: {9}\r\n", DateTime.Now, tableName, columnName, klic, value, drvs.Length, Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
                        } catch {}
                    }

                    // The timer reads this flag on its next tick and saves all cached tables.
                    necoSeZmenilo = true;
                }

            }
        }

        /// <summary>
        /// Works as an upsert on the incoming row's "id": an existing row is overwritten and a
        /// missing one is added. Every column of the cached table is copied by name, so the
        /// incoming row must have all of them or the indexer throws; extra incoming columns are
        /// ignored.
        /// </summary>
        [MethodSingl]
        public void InsertUpdateDataRow(string tableName, DataSet ds)
        {
            DataRow InOutRow = StateServer.getDataRowFromDataSet(ds);
            DataTable loadTable = getDataTableFromSQL(tableName);
            object id = InOutRow["id"];
            DataRowView[] drvs;
            DataRow loadRow;
            DataColumn dc;
            DataRow newrow;
            lock (locker)
            {
                drvs = loadTable.DefaultView.FindRows(id);
                loadRow = null;
                if ((drvs != null) && (drvs.Length > 0))
                {
                    loadRow = drvs[0].Row;
                    foreach (object tmp in loadTable.Columns)
                    {
                        dc = (DataColumn)tmp;
                        loadRow[dc.ColumnName] = InOutRow[dc.ColumnName];
                    }
                }
                else
                {
                    newrow = loadTable.NewRow();
                    foreach (object tmp in loadTable.Columns)
                    {
                        dc = (DataColumn)tmp;
                        newrow[dc.ColumnName] = InOutRow[dc.ColumnName];
                    }
                    // The added row has state Added and is written by the next saveAllTables.
                    loadTable.Rows.Add(newrow);
                }
            }
            necoSeZmenilo = true;
        }

        /// <summary>
        /// Delete marks an existing row Deleted but keeps it in the table, so saveAllTables can
        /// still find it through GetChanges and read its original id; AcceptChanges after the save
        /// removes it.
        /// </summary>
        [MethodSingl]
        public void DeleteDataRow(string tableName, object _id)
        {
            // pokud radek neexistuje tak se nic nedeje
            // jinak se radek smaze 

            DataTable loadTable = getDataTableFromSQL(tableName);
            object id = _id;
            DataRowView[] drvs;
            lock (locker)
            {
                drvs = loadTable.DefaultView.FindRows(id);
                if ((drvs != null) && (drvs.Length > 0)) {
                    // Dictionary.Add throws on a duplicate key, so deleting the same id twice, or
                    // an id deleted before, fails here after the first time. A copy of the row is
                    // stored before Delete so GetDeletedUser can read it later.
                    DataRow kopie = loadTable.NewRow();
                    kopie.ItemArray = drvs[0].Row.ItemArray;
                    deletedUsers.Add((DBGuid)_id.ToString(), kopie);
                    drvs[0].Row.Delete();
                }
            }

            // Raised even when no row matched, which only causes an extra save on the next tick.
            necoSeZmenilo = true;
        }

        /// <summary>
        /// Reads the username, login and lastActivity columns, so it fits rows deleted from a table
        /// with those columns. An id never deleted returns null, and a DBNull lastActivity makes
        /// the DateTime cast throw.
        /// </summary>
        [MethodSingl]
        public DeletedUserInfo GetDeletedUser(DBGuid _id) {
            lock (locker) {
                if (deletedUsers.ContainsKey(_id)) {
                    DataRow dataRow = deletedUsers[_id];
                    // The stored row is a detached copy whose fields stay readable; a row that
                    // reports Deleted cannot be read in the current version, and null is returned.
                    if (dataRow.RowState != DataRowState.Deleted) {
                        return new DeletedUserInfo { UserName = dataRow["username"].ToString(), Login = dataRow["login"].ToString(), LogoutTime = (DateTime)dataRow["lastActivity"] };
                    }
                }
            }
            return null;
        }

        #endregion metody primo vyvolavane v InnerStateServer

        #region dopomocne methody na ziskani nekterych specialnich dat


        [MethodSingl]
        public DataTable GetUzivateleKeZprave(Guid _zpravaInfoSS_ID) {
            // The table is fetched before taking the lock; getDataTableFromSQL takes the same lock
            // itself while it loads.
            DataTable stsZpravaInfoUzivatelTab = getDataTableFromSQL(Servis.ZpravaInfoUzivatelSS.STSTableName);
            DataTable ret = null;
            lock (locker) {
                
                // Filters by the message id written as a quoted GUID string inside a DataTable
                // filter expression.
                DataRow[] row_collection = stsZpravaInfoUzivatelTab.Select(
                       String.Format(" stsZpravaInfo_id='{0}'", _zpravaInfoSS_ID.ToString())
                   );
                // Clone copies only the schema. ImportRow then copies each matching row, and
                // AcceptChanges marks the copies Unchanged, so the caller gets a separate table
                // whose edits never reach the cache.
                ret = stsZpravaInfoUzivatelTab.Clone();
                foreach (DataRow x in row_collection)
                    ret.ImportRow(x);
                
                ret.AcceptChanges();
            }
            return ret;
        }



        [MethodSingl]
        public StateServerInfo GetStateServerInfo() {
            StateServerInfo ssi = new StateServerInfo();
            ssi.MachineName = System.Environment.MachineName;
            CYVETODataProviderConnectionParams parametry = CYVETODataProviderServerOnlyCache.Instance.DefinedCYVETODataProvidersConnectionParamsCollection.GetStateServerSettings();
            // If no state-server connection settings are defined, the default connection's server
            // and database names are reported instead.
            if (parametry == null) parametry = CYVETODataProviderServerOnlyCache.Instance.DefinedCYVETODataProvidersConnectionParamsCollection.GetDefault();
            ssi.DBServerName = parametry.DBServerName;
            ssi.DBName = parametry.DBName;

            return ssi;
        }

        [MethodSingl]
        public DataTable GetStateServerTables() {
            DataTable dt;              
            // Loaded with fromCache false, so each call rereads stsStateServerInfo from the
            // database and replaces its cached copy; saveAllTables skips this table, so the rows
            // added below are never written back.
            dt = getDataTableFromSQL("stsStateServerInfo", false);
            DataTable dt_uzivatele = getDataTableFromSQL("stsAktivniUzivatel");
            DataTable dt_zpravy = getDataTableFromSQL("stsZpravaInfo");
            DataTable dt_zpravyUzivatele = getDataTableFromSQL("stsZpravaInfoUzivatel");

            // Rows.Count also counts rows marked Deleted that have not been saved yet; for
            // example, 10 rows with 2 pending deletes still report 10.
            dt.Rows.Add(fillRowServerInfo(dt.NewRow(), "stsAktivniUzivatel", dt_uzivatele.Rows.Count));
            dt.Rows.Add(fillRowServerInfo(dt.NewRow(), "stsZpravaInfo", dt_zpravy.Rows.Count));
            dt.Rows.Add(fillRowServerInfo(dt.NewRow(), "stsZpravaInfoUzivatel", dt_zpravyUzivatele.Rows.Count));
            return dt;
        }

        /// <summary>
        /// Each call gets a new Guid id, so the three summary rows never share a key; "source"
        /// marks them as in-memory counts.
        /// </summary>
        private DataRow fillRowServerInfo(DataRow row, string table, int count) {
            row["id"] = Guid.NewGuid();
            row["tableName"] = table;
            row["recordCount"] = count;
            row["source"] = "memory";
            return row;
        }

        [MethodSingl]
        public DataTable GetVsechnyZpravyUzivatele(Guid _cUzivatel_id) {
            DataTable stsZpravaInfoUzivatelTab = getDataTableFromSQL(Servis.ZpravaInfoUzivatelSS.STSTableName);
            DataTable sstZpravaInfoTab = getDataTableFromSQL(Servis.ZpravaInfoSS.STSTableName);
            DataTable ret = null;
            lock (locker) {
                // This query is lazy and runs again for each message row tested by Contains below,
                // so the work grows with the product of the two tables' row counts.
                IEnumerable<Guid> radkyZUzivatele = from p in stsZpravaInfoUzivatelTab.AsEnumerable()
                                 where p.Field<Guid>("cUzivatel_id") == _cUzivatel_id
                                 select p.Field<Guid>("stsZpravaInfo_id");
                IEnumerable<DataRow> query = from p in sstZpravaInfoTab.AsEnumerable()
                                             where radkyZUzivatele.Contains(p.Field<Guid>("id"))
                                             select p;

                ret = sstZpravaInfoTab.Clone();
                // ToList forces both queries to run while the lock is still held; the rows are
                // then copied into a schema clone and accepted, as in GetUzivateleKeZprave.
                query.ToList().ForEach(x => ret.ImportRow(x));
                ret.AcceptChanges();
            }
            return ret;
        }

        /// <summary>
        /// A message counts as unread when its link row has a null precteno. For each such link,
        /// the message row is fetched by stsZpravaInfo_id and turned into a ZpravaInfoSS.
        /// </summary>
        [MethodSingl]
        public List<Servis.ZpravaInfoSS> GetNeprecteneZpravy(Guid _cUzivatel_id) {
            List<Servis.ZpravaInfoSS> ret = new List<ZpravaInfoSS>();
            DataTable stsZpravaInfoUzivatelTab = getDataTableFromSQL(Servis.ZpravaInfoUzivatelSS.STSTableName);
            lock (locker) {
                DataRow[] tmp;
                tmp = stsZpravaInfoUzivatelTab.Select(
                        String.Format(" cUzivatel_id='{0}' and precteno is null ", _cUzivatel_id.ToString())
                    );
                if (tmp != null) {
                    foreach (DataRow x in tmp) {
                        DataRow drZpr = StateServer.GetDataRow(Servis.ZpravaInfoSS.STSTableName, x["stsZpravaInfo_id"]);
                        Servis.ZpravaInfoSS zpr;
                        // Expired messages are skipped. For example, a platnostDo one hour before
                        // the server's Now drops the message, while a null platnostDo never
                        // expires.
                        if ((drZpr["platnostDo"] != DBNull.Value) && (((DateTime)drZpr["platnostDo"]) < Enviroment.ServerInfo.Now)) {
                                continue;
                        }
                        // _PomZpravaInfoUzivatelSSID carries the id of the link row, separate from
                        // the message's own ID.
                        zpr = new Servis.ZpravaInfoSS { _PomZpravaInfoUzivatelSSID=(Guid)x["id"], ID = (Guid)drZpr["id"], LoginVytvoril = drZpr["loginVytvoril"].ToString(), Telo = drZpr["telo"].ToString(), Vytvoreno = (DateTime)drZpr["vytvoreno"] };
                        if (drZpr["platnostDo"] != DBNull.Value)
                            zpr.PlatnostDo = (DateTime)drZpr["platnostDo"];
                        ret.Add(zpr);
                    }
                   
                }
            }
            return ret;
        }
        #endregion

        #region pouzito na synchronizacni server
        /// <summary>
        /// DataSet.Copy also copies row states, so rows pending deletion appear as Deleted, which
        /// is why callers check RowState. With fromCache false the table is first reloaded and
        /// replaces the cached one, so in-memory changes not yet saved drop out of the cache.
        /// </summary>
        [MethodSingl]
        public DataSet GetDataTableCopy(string tableName,bool fromCache=true)
        {
            return getDataTableFromSQL(tableName,fromCache).DataSet.Copy();
        }
        [MethodSingl()]
        public void DeletAllTables()
        {
            deletAllTables();
        }
        /// <summary>
        /// Returns true exactly when the stored state equalled currenState, which is also the only
        /// case in which the new state was written.
        /// </summary>
        [MethodSingl]
        public bool NastavSemafor(StateServer.SemaforKey key, StateServer.SemaforState state, StateServer.SemaforState currenState, TimeSpan lifetime, string note) {
            return NastavSemaforVizPuvodni(key, state, currenState, lifetime, note, new Dictionary<string, string>()) == currenState;
        }
        [MethodSingl]
        public bool NastavSemafor(StateServer.SemaforKey key, StateServer.SemaforState state, StateServer.SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData) {
            return NastavSemaforVizPuvodni(key, state, currenState, lifetime, note, userData) == currenState;
        }
        /// <summary>
        /// Compare-and-set on one semaphore row: the stored state is read and compared with
        /// currenState. On a match, state, note and expiration are written and the user data is
        /// replaced. The return value is always the state found before the call.
        /// </summary>
        [MethodSingl]
        public StateServer.SemaforState NastavSemaforVizPuvodni(StateServer.SemaforKey key, StateServer.SemaforState state, StateServer.SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData) {
            StateServer.SemaforState ret = StateServer.SemaforState.ThirdState;
            
            string id = keyToId(key);
            lock (locker) {//zarucuje jen atomickost zpracovani z pripadu, kdy je nekolik stejnych klientu spusteno druhou metodou modu SaveModeBesieged
                // new_row true makes a missing semaphore row come back as a blank row, which then
                // gets its id and is added by InsertUpdateDataRow.
                DataSet stateDs = innerStateServerSingl_Proxy.GetDataRow("cSemafor", id.ToLower(), true);
                DataRow stateDr = stateDs.Tables[0].Rows[0];
                bool changes = false;
                // An expired state counts as unset. For example, a state set with a 30-second
                // lifetime and read 31 seconds later is cleared here, so a caller expecting 'U'
                // can take it.
                if ((stateDr["expiration"] != DBNull.Value) && ((DateTime)stateDr["expiration"]) < Enviroment.ServerInfo.Now && stateDr["state"] != DBNull.Value && stateDr["state"].ToString()[0] != 'U') {
                    stateDr["state"] = DBNull.Value;
                    changes = true;
                }
                // DBNull maps to 'U'; any other value is converted by its first character into the
                // enum.
                ret = (StateServer.SemaforState)((stateDr["state"] is DBNull) ? 'U' : stateDr["state"].ToString()[0]);
                if (ret == currenState) {
                    stateDr["id"] = id.ToLower();
                    stateDr["state"] = (char)state;
                    stateDr["note"] = note;
                    // Expiration is the server's Now plus lifetime; for example, a 5-minute
                    // lifetime set now expires 5 minutes from now.
                    stateDr["expiration"] = MileRio.Enviroment.ServerInfo.Now + lifetime;
                    innerStateServerSingl_Proxy.InsertUpdateDataRow("cSemafor", stateDs);
                    //nove zapsani informace pro nahlliz
                    DataTable semaforData = innerStateServerSingl_Proxy.GetDataTableCopy("cSemaforData").Tables[0];
                    foreach (DataRow x in semaforData.Rows) {
                        if (x.RowState != DataRowState.Deleted) {
                            if (x["cSemafor_id"].ToString() == id) {
                                innerStateServerSingl_Proxy.DeleteDataRow("cSemaforData", x["id"].ToString());
                            }
                        }
                    }
                    foreach (KeyValuePair<string, string> item in userData) {
                        string iid = Guid.NewGuid().ToString();
                        DataSet semaforDataDs = innerStateServerSingl_Proxy.GetDataRow("cSemaforData", iid, true);
                        DataRow semaforDataDr = semaforDataDs.Tables[0].Rows[0];                        

                        semaforDataDr["id"] = iid;
                        semaforDataDr["keyId"] = item.Key;
                        semaforDataDr["value"] = item.Value;
                        semaforDataDr["cSemafor_id"] = id;
                        innerStateServerSingl_Proxy.InsertUpdateDataRow("cSemaforData", semaforDataDs);
                    }
                } else if (changes) {
                    stateDr["state"] = 'U';
                    innerStateServerSingl_Proxy.InsertUpdateDataRow("cSemafor", stateDs);
                }
            }

            return ret;
        }
        static string myPseudoSessionID = Guid.NewGuid().ToString();
        /// <summary>
        /// Takes the first matching pair in keyAndId and throws for a key that has no registered
        /// id.
        /// </summary>
        private static string keyToId(StateServer.SemaforKey key) {
            string id = null;
            foreach (object[] x in keyAndId)
                if (((StateServer.SemaforKey)x[0]) == key) {
                    id = x[1].ToString();
                    break;
                }
            if (string.IsNullOrEmpty(id))
                throw new Exception("Byl použit nezaregistrovaný StateServer.SemaforKey enum. Registraci provedete zápisem do CYVETO.Sys.innerStateServerSingl.keyAndId.");
            return id;
        }

        /// <summary>
        /// Reads the semaphore state without the compare-and-set. A missing row reads as 'U' with
        /// an empty note. An expired state is also reported as 'U' and stored back as 'U'.
        /// </summary>
        [MethodSingl]
        public StateServer.SemaforResult ZjistiSemafor(StateServer.SemaforKey key) {
            string id = keyToId(key);

            StateServer.SemaforState state;
            DataRow stateDr=null;
            lock (locker) {//zarucujiatomickost zpracovani z pripadu, kdy je nekolik stejnych klientu spusteno druhou metodou modu SaveModeBesieged
                DataSet stateDs = innerStateServerSingl_Proxy.GetDataRow("cSemafor", id);
                if (stateDs != null && stateDs.Tables[0].Rows.Count > 0)
                    stateDr = stateDs.Tables[0].Rows[0];
                if ((stateDr != null) && (stateDr["expiration"] != DBNull.Value) && ((DateTime)stateDr["expiration"]) < Enviroment.ServerInfo.Now && stateDr["state"] != DBNull.Value && stateDr["state"].ToString()[0] != 'U') {
                    stateDr["state"] = 'U';
                    innerStateServerSingl_Proxy.InsertUpdateDataRow("cSemafor", stateDs);
                }
            }
            state = (StateServer.SemaforState)((stateDr == null || stateDr["state"] is DBNull) ? 'U' : stateDr["state"].ToString()[0]);
            string note = (stateDr == null || stateDr["note"] is DBNull) ? "" : stateDr["note"].ToString();
            var userData = new Dictionary<string, string>();
            // The user data is read from a copy taken after the lock is released. Two cSemaforData
            // rows with the same keyId for this semaphore would make Dictionary.Add throw.
            DataSet semaforData = innerStateServerSingl_Proxy.GetDataTableCopy("cSemaforData");
            foreach (DataRow x in semaforData.Tables[0].Rows) {
                if (x.RowState != DataRowState.Deleted) {
                    if (x["cSemafor_id"].ToString() == id) {
                        userData.Add(x["keyId"].ToString(), x["value"].ToString());
                    }
                }
            }
            return new StateServer.SemaforResult {
                Id=id,
                State = state,
                Note = note,
                UserData = userData
            };
        }

        /// <summary>
        /// Metodu jsem pouzival k testovani rychlosti odpovedi serveru bez kontroly pristupu do databaze
        /// </summary>
        [MethodSingl]
        public string TestRychlosti(string retezec)
        {
            return retezec;
        }

        #endregion

        #region timer a DB metody

        /// <summary>
        /// Runs on a timer thread every 20 seconds. The flag is cleared before saving, so a change
        /// made during the save sets it again and is picked up on the next tick. A
        /// ThreadAbortException is reset so the timer keeps running.
        /// </summary>
        static void synchronize_timer(Object source, ElapsedEventArgs e)
        {
            try
            {
                if (necoSeZmenilo)
                {
                    necoSeZmenilo = false;
                    saveAllTables();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                SharedFramework.ResetAbort();
            }
            catch (Exception ex)
            {
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
                // nic pokracuj dal dokud se i nejaky stary text ulozil
            }
        }

        /// <summary>
        /// Does nothing if no table was ever cached. Otherwise it empties the cache and runs
        /// dsp_StateTables_delete, so the next access to any table reloads it from the database.
        /// </summary>
        static void deletAllTables()
        {
            if (seznamTabulek != null)
            {
                lock (locker)
                {
                    seznamTabulek.Clear();
                    CYVETODataProviderRequestParams request_params = new CYVETODataProviderRequestParams();
                    request_params.ObjectName = "dsp_StateTables_delete";
                    request_params.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedure;
                    CYVETODataProviderServerOnly dp = new CYVETODataProviderServerOnly(true);
                    dp.ExecuteNonQuery(request_params);
                }
            }
        }

        /// <summary>
        /// Saves on demand without touching necoSeZmenilo, so the timer may save the same tables
        /// again on its next tick.
        /// </summary>
        [MethodSingl]
        public void SaveAllTables()
        {
            saveAllTables();
        }

        /// <summary>
        /// Each cached table except stsStateServerInfo is written separately, holding the lock only
        /// for that table. Rows marked Deleted are deleted by id first, and then SaveDataSet writes
        /// the rest.
        /// </summary>
        static void saveAllTables()
        {
            if (seznamTabulek != null)
            {
                foreach (DictionaryEntry x in seznamTabulek)
                {
                    if (((string)x.Key) != "stsStateServerInfo")//do teto tabulky se uklada vse - ukladanim tabulky se odesila patricny radek, se kterym se pak pracuje v GUI 
                    {
                        string tableName = (string)x.Key;
                        DataSet ds = ((DataTable)x.Value).DataSet;
                        CYVETODataProviderServerOnly locDp = new CYVETODataProviderServerOnly(true);
                        lock (locker)
                        {
                            if (Enviroment.LogujOdhlasovani) System.IO.File.AppendAllText(System.IO.Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("saveAllTables now: {0} | table: {1} | GetAppPath: {2} | CurrentDirectory: {3}\r\n", DateTime.Now, tableName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
                            DataTable deleted_rows = ds.Tables[tableName].GetChanges(DataRowState.Deleted);
                            if (deleted_rows != null)
                            {
                                try
                                {
                                    foreach (DataRow deleted in deleted_rows.Rows)
                                    {
                                        // A deleted row's current values cannot be read, so its id
                                        // comes from the Original version.
                                        locDp.Delete(tableName, (DBGuid)((Guid)deleted["id", DataRowVersion.Original]), "innerStateServerSingl");
                                    }
                                }
                                catch (System.Threading.ThreadAbortException)
                                {
                                    SharedFramework.ResetAbort();
                                }
                                catch (Exception vyj)
                                {
                                    CYVETOError.ZalogujExceptionANikdyNespadni(vyj);
                                }
                            }
                            try
                            {
                                locDp.SaveDataSet(tableName, ref ds, "innerStateServerSingl", tableName);
                                // AcceptChanges runs only after a successful save. It drops the
                                // Deleted rows, so they are not deleted again, and marks the other
                                // rows Unchanged.
                                ds.AcceptChanges();
                            }
                            catch (InvalidOperationException vyj)
                            {
                                //tady vyvolavame KONEC probihajici transakce
                                bool puvodni_ef = ds.EnforceConstraints;
                                ds.EnforceConstraints = false;
                                ds.EnforceConstraints = puvodni_ef;

                                DataRow dataRow = ds.Tables[tableName].NewRow();
                                ds.Tables[tableName].Rows.Add(dataRow);
                                dataRow.Delete();

                                CYVETOError.ZalogujExceptionANikdyNespadni(vyj);
                                // nic pokracuj dal dokud se i nejaky stary text ulozil
                            }
                        }

                    }


                }
            }
        }

        /// <summary>
        /// Vrati tabulku a pripadne ulozi do cache
        /// </summary>
        /// <param name="jmenoTabulky">jmeno tabulky, ktera ma byt vrácena</param>
        /// <param name="fromCache">Má se tabulka brát z cache?</param>
        /// <returns></returns>
        static DataTable getDataTableFromSQL(string jmenoTabulky, bool fromCache = true)
        {

            if (seznamTabulek == null) seznamTabulek = new Hashtable();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            
            if (!seznamTabulek.Contains(jmenoTabulky) || !fromCache)
            {
                CYVETODataProviderServerOnly dataProvider;
                dataProvider = new CYVETODataProviderServerOnly(true);
                lock (locker) {
                    ds = dataProvider.LoadDataSet(jmenoTabulky, null, "innerStateServerSingl");
                }
                // Renaming the table to the requested name lets saveAllTables find it through
                // ds.Tables[tableName].
                ds.Tables[0].TableName = jmenoTabulky;
                // The "id" sort is what makes every DefaultView.FindRows call in this class look
                // up rows by id.
                ds.Tables[0].DefaultView.Sort = "id";
                lock (locker)
                {
                    if (!seznamTabulek.Contains(jmenoTabulky)) seznamTabulek.Add(jmenoTabulky, ds.Tables[0]);
                    else seznamTabulek[jmenoTabulky] = ds.Tables[0];
                }
            }
            return (DataTable)seznamTabulek[jmenoTabulky];
            
        }

        /// <summary>
        /// Writes one journal entry through the adm_zurnal_insert stored procedure with the
        /// udalost, parametry and poznamka parameters.
        /// </summary>
        private static void insertIntoADMZurnal(string udalost, string parametry, string poznamka)
        {
            CYVETODataProviderParameters parametry2 = new CYVETODataProviderParameters();
            parametry2.Add("udalost", udalost);
            parametry2.Add("parametry", parametry);
            parametry2.Add("poznamka", poznamka);
            string newId = Guid.NewGuid().ToString();
            CYVETODataProviderServerOnly dpLocal = new CYVETODataProviderServerOnly(true);
            
            CYVETODataProviderRequestParams requestParams = new CYVETODataProviderRequestParams();
            requestParams.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedure;
            requestParams.ObjectName = "adm_zurnal_insert";
            requestParams.Parameters = parametry2;
            dpLocal.ExecuteNonQuery(requestParams);
        }

        /// <summary>
        /// Seznam tabulek ve StateServeru, dostupny z SharedClass.StateServer.cs
        /// využívá se pri prenosu do DB a vytvaření DataRow
        /// </summary>
        static Hashtable seznamTabulek;
        #endregion

        /// <summary>
        /// Skipped when AvTrace.TestujuAppleDatabazi is set; otherwise it journals the start with a
        /// note of machine name, user name and app path joined by ", ".
        /// </summary>
        static void zapisSeDoAdmZurnal() {
            if (!AvTrace.TestujuAppleDatabazi) {
                string poznamka = System.Environment.MachineName;
                poznamka += ", " + System.Environment.UserName;
                poznamka += ", " + Enviroment.GetAppPath();
                insertIntoADMZurnal("STATE SERVER init", null, poznamka);
            }
        }

        /// <summary>
        /// The dirty flag that synchronize_timer checks; all writing methods except SetValue set it
        /// without checking whether a row matched, and SetValue sets it only on a match.
        /// </summary>
        static bool necoSeZmenilo = false;        

        /// <summary>
        /// Called from InitializeTable; the pannaTajmr check means only the first call attaches the
        /// handler and writes the start journal entry.
        /// </summary>
        private static void nastartujTajmr() {
            // metodou je pustena na tajmr jen jedna instance

            if (pannaTajmr) {
                pannaTajmr = false;
                // spusteni ulohy pro synchronizaci memory stavu 
                saveTimer.Elapsed += new System.Timers.ElapsedEventHandler(synchronize_timer);
                // The interval is in milliseconds: 20 * 1000 = 20000, so one save check every 20
                // seconds.
                saveTimer.Interval = 20 * 1000; // jedna je ukladani zmen 20 sekund
                saveTimer.Enabled = true;
                saveTimer.Start();
                zapisSeDoAdmZurnal();
            }
        }
    }


}
