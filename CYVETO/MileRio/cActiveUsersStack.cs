/*
 * Keeps the server-side registry of signed-in sessions as rows of a shared state-server table, and
 * closes sessions that stop reporting activity. Initialize or InitializeStateServer runs once to
 * create the table, register the state-server object and start a three-minute timer. NewUser adds
 * a row, UpdateUser refreshes its lastActivity, and each timer tick flips the active flag or, for
 * rows idle past the configured limit and already inactive, runs the cleanup steps in
 * AkcePriDeleteKillUser and removes the row. A static dictionary separately holds per-session
 * transaction timing, which is saved to the database when a session ends if the longest
 * transaction ran over 30 seconds.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.IO;
using System.Xml;
using System.Data;
using System.DirectoryServices;
using System.Management;

using System.Diagnostics;

using CYVETO.MileRio;
using CYVETO.MileRio.Security;
using CYVETO.MileRio.CYVETODataProviders;
#endregion

namespace CYVETO.MileRio
{
    /// <summary>
    /// All members are static, and the methods that change the active-user table lock on this type,
    /// so NewUser, DeleteUser, UpdateUser and deleteInactiveUsers never run at the same time.
    /// </summary>
    public sealed class cActiveUsersStack
    {
        #region Atributy

        /// <summary>
        /// Created with the class but only wired to synchronize_timer and started by the first of
        /// Initialize or InitializeStateServer to run, so no handler is attached before that.
        /// </summary>
        private static System.Timers.Timer syncTimer = new System.Timers.Timer();

        /// <summary>
        /// Set to false by the first call to initialize, so avStartUp runs for the first session
        /// registered through NewUser only.
        /// </summary>
        private static bool init = true;
        /// <summary>
        /// Read by synchronize_timer to decide whether a tick also removes inactive users; it is
        /// initialized to true and this class never assigns it.
        /// </summary>
        private static bool kill = true;

        /// <summary>
        /// Session id to transaction timing; it stays null until SetUserTransactionsInfo creates
        /// it, which is why every reader tests for null first.
        /// </summary>
        private static Dictionary<Guid, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair> dicUserTransactionsInfo = null;

        /// <summary>
        /// Set at the start of initialization under the type lock; checking it stops a second
        /// Initialize or InitializeStateServer from repeating the work.
        /// </summary>
        private static bool probehlaInicializaceBezSessionID_begin = false;

        /// <summary>
        /// Set in a finally block once initialization ends, even on an exception, so Initialize can
        /// skip taking the lock on later calls; a failed initialization is not retried.
        /// </summary>
        private static bool probehlaInicializaceBezSessionID_finally = false;

        /// <summary>
        /// Cached host:port of this server used for appServerName; it holds "chyba" after a lookup
        /// failure, and from then on no new lookup is made and the machine name is kept.
        /// </summary>
        private static string fullServerName = null;

        #endregion

        #region Metody

        /// <summary>
        /// General structure for users Session data.
        /// </summary>
        public const string JmenoStateTabulky = "stsAktivniUzivatel";

        public const string StateServer_userTransactions_tableName = "stsUserTransactions";

        public const string StateServer_userTransactions_columnName = "userTransactions";

		/// <summary>
		/// Returns a copy of the whole active-user table rather than the shared one, so callers can
		/// read or change it without touching the state-server data.
		/// </summary>
		public static DataTable GetActiveUsers()
        {
			DataTable dsStavUc = CYVETO.Sys.StateServer.GetDataTableCopy(JmenoStateTabulky, true);
			return dsStavUc;
        }

		/// <summary>
		/// Returns the state-server row for the session, or null when none exists, as the callers'
		/// null checks expect.
		/// </summary>
		public static DataRow GetActiveUserRow(DBGuid sId)
        {
			return CYVETO.Sys.StateServer.GetDataRow(JmenoStateTabulky, sId.ToGuid());
        }
        
        /// <summary>
        /// </summary>
        /// <param name="sessionId"></param>
        public static void RemoveAndSaveUserTransactionsInfo(DBGuid sessionId)
        {
            // A null session id has no dictionary entry, so nothing is removed or saved.
            if (!sessionId.IsNull)
            {
                if (dicUserTransactionsInfo != null)
                {
                    // The first lookup is done without the lock to skip locking for sessions that
                    // have no entry; the same test is repeated inside the lock because another
                    // thread may remove the entry in between.
                    if (dicUserTransactionsInfo.ContainsKey(sessionId.ToGuid()))
                    {
                        CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair userTransactionsLastLongestPair = null;
                        lock (dicUserTransactionsInfo)
                        {
                            if (dicUserTransactionsInfo != null)
                            {
                                if (dicUserTransactionsInfo.ContainsKey(sessionId.ToGuid()))
                                {
                                    // The entry is read and removed under the lock, and the
                                    // database save below runs after the lock is released, so
                                    // other threads are not held up by the write.
                                    userTransactionsLastLongestPair = dicUserTransactionsInfo[sessionId.ToGuid()];
                                    dicUserTransactionsInfo.Remove(sessionId.ToGuid());
                                }
                            }
                        }
                        if (userTransactionsLastLongestPair != null)
                        {
                            // Only the longest transaction of the last/longest pair is stored.
                            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo userTransactions = userTransactionsLastLongestPair.LongestTransaction;
                            // The start is TransactionStart, or TransactionInit when that is null,
                            // and the end is TransactionEnd or the current time; for example a
                            // start of 10:00:00 with no end, checked at 10:00:45, gives 45
                            // seconds, which is over 30 and gets saved, while 25 seconds is
                            // dropped.
                            if ((userTransactions.TransactionStart ?? userTransactions.TransactionInit).HasValue && ((userTransactions.TransactionEnd ?? DateTime.Now) - (DateTime)(userTransactions.TransactionStart ?? userTransactions.TransactionInit)).TotalSeconds > 30)
                            {
                                cUserTransactions userTransactionsBO = new cUserTransactions(sessionId);
                                // CallsCount is the number of recorded class and method calls, or
                                // -1 when the list is null or empty.
                                if (userTransactions.ListOfClassesAndMethods != null && userTransactions.ListOfClassesAndMethods.Count > 0)
                                {
                                    userTransactionsBO.CallsCount = (DBInt)userTransactions.ListOfClassesAndMethods.Count;
                                }
                                else
                                {
                                    userTransactionsBO.CallsCount = (DBInt)(-1);
                                }
                                if ((userTransactions.TransactionStart ?? userTransactions.TransactionInit).HasValue)
                                {
                                    // The same start and end rule as the 30-second check, stored
                                    // in seconds; in the example above Duration becomes 45.
                                    userTransactionsBO.Duration = (DBDecimal)Convert.ToDecimal(((userTransactions.TransactionEnd ?? DateTime.Now) - (DateTime)(userTransactions.TransactionStart ?? userTransactions.TransactionInit)).TotalSeconds);
                                }
                                else
                                {
                                    userTransactionsBO.Duration = (DBDecimal)(-1);
                                }
                                // The saved time is the transaction end, or now for a transaction
                                // still open.
                                userTransactionsBO.Saved = (DBDateTime)(userTransactions.TransactionEnd ?? DateTime.Now);
                                // The login name comes from the server session, so this must run
                                // before ServerSession.Delete; AkcePriDeleteKillUser calls this
                                // method first for that reason.
                                userTransactionsBO.LoginName = ServerSession.GetUserSessionInfo(sessionId, true, null).LoginName;
                                // The whole transaction object is stored as serialized XML text.
                                userTransactionsBO.UserTransaction = (DBString)System.CYVETOXmlSerializer.Serialize(userTransactions, false);
                                userTransactionsBO.ServerSave();
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="userTransactions"></param>
        public static void SetUserTransactionsInfo(Guid sessionId, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair userTransactions)
        {
            // The dictionary is created on first use; later calls reuse the same instance, which
            // also serves as the lock object.
            if (dicUserTransactionsInfo == null)
            {
                dicUserTransactionsInfo = new Dictionary<Guid, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair>();
            }
            lock (dicUserTransactionsInfo)
            {
                // The indexer replaces any earlier entry for the session, so each session keeps
                // only the most recent pair.
                dicUserTransactionsInfo[sessionId] = userTransactions;
            }
        }
        
        /// <summary>
        /// </summary>
        /// <param name="sessionId"></param>
        public static Dictionary<Guid, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair> GetUserTransactions(DBGuid sessionId)
        {
            Dictionary<Guid, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair> retValue = null;

            // A null session id asks for every session's entry.
            if (sessionId.IsNull)
            {
                // The tests before the lock avoid locking when there is nothing to copy and are
                // repeated inside the lock before copying.
                if (dicUserTransactionsInfo != null && dicUserTransactionsInfo.Count > 0)
                {
                    lock (dicUserTransactionsInfo)
                    {
                        if (dicUserTransactionsInfo != null && dicUserTransactionsInfo.Count > 0)
                        {
                            retValue = new Dictionary<Guid, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair>();
                            foreach (CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair userTransactionInfo in dicUserTransactionsInfo.Values)
                            {
                                // The copy is keyed by the SessionId stored in each value, not by
                                // the dictionary's own key.
                                retValue.Add(userTransactionInfo.SessionId.ToGuid(), userTransactionInfo.Clone());
                            }
                        }
                    }
                }
            }
            else
            {
                // A session id that is given returns a dictionary of at most one entry, or null
                // when that session has no entry.
                if (dicUserTransactionsInfo != null)
                {
                    if (dicUserTransactionsInfo.ContainsKey(sessionId.ToGuid()))
                    {
                        lock (dicUserTransactionsInfo)
                        {
                            if (dicUserTransactionsInfo != null)
                            {
                                if (dicUserTransactionsInfo.ContainsKey(sessionId.ToGuid()))
                                {
                                    retValue = new Dictionary<Guid, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETOTransactionInfo_LastLongestPair>();
                                    retValue.Add(sessionId.ToGuid(), dicUserTransactionsInfo[sessionId.ToGuid()].Clone());
                                }
                            }
                        }
                    }
                }
            }

            return retValue;
        }
        
        /// <summary>
        /// Returns a table with the active-user columns holding either the session's row or no
        /// rows; a sessionid that is not a valid Guid string makes the Guid constructor throw to
        /// the caller.
        /// </summary>
        public static DataTable GetActiveUser(string sessionid)
        {
            DataRow dr = null;
            // DataTable.Clone copies the columns without data, so the result starts empty.
            DataTable s = CYVETO.Sys.StateServer.GetDataTableCopy(JmenoStateTabulky, true).Clone();
            Guid sid = new Guid(sessionid);
            dr = GetActiveUserRow((DBGuid)sid);
            if (dr != null)
            {
                // ImportRow copies the row into the new table, because a row from another table
                // cannot be added to it directly.
                s.ImportRow(dr);
            }
            return s;
        }

		/// <summary>
		/// Timer callback, run on a thread-pool thread every 180000 ms once the timer is started.
		/// </summary>
		private static void synchronize_timer(object source, ElapsedEventArgs e)
		{
			try
			{
				try
				{
					// Inactive users are removed unless AvTrace.UserType is
					// IgnorujOdhlasovaniUzivatelu; synchronize runs in either case.
					if (kill)
					{
						if (CYVETO.Sys.AvTrace.UserType != CYVETO.Sys.AvTrace.UserTypeEnum.IgnorujOdhlasovaniUzivatelu)
						{
							deleteInactiveUsers();
						}
					}
					synchronize();
				}
				catch (ThreadAbortException)
				{
					CYVETO.Sys.SharedFramework.ResetAbort();
				}
				catch (Exception ex)
				{
					// Errors are written to the trace with line breaks replaced by "|" so each
					// entry stays on one line.
					CYVETO.Sys.AvTrace.WriteToTrace("ETACU:" + ex.ToString().Replace(Environment.NewLine, "|") + "-" + ex.Message.Replace(Environment.NewLine, "|"), CallingObject: "OneObject.cs", Typ: CYVETO.Sys.AvTrace.TraceType.Error, s: "c0a452b2-e9d7-4efc-9870-dcf11a1749e5");
				}
			}
			catch (ThreadAbortException)
			{
                CYVETO.Sys.SharedFramework.ResetAbort();
			}
			catch (Exception ex2)
			{
				CYVETOError.ZalogujExceptionANikdyNespadni(ex2);
			}
		}
        /// <summary>
        /// Reads a copy of the active-user table and, for each distinct dbServerName followed by
        /// dbName, keeps the id of the first row that has it; both lists are local to the method.
        /// </summary>
        private static void synchronize()
        {
            ArrayList AppServers = new ArrayList();
            ArrayList ids = new ArrayList();
            int i = 0;
            string tmpId, tmpAppServ;
            DataTable StavUc = CYVETO.Sys.StateServer.GetDataTableCopy(JmenoStateTabulky, true);
            for (i = 0; i < StavUc.Rows.Count; i++)
            {
                tmpId = StavUc.Rows[i]["id"].ToString();
                tmpAppServ = StavUc.Rows[i]["dbServerName"].ToString() + StavUc.Rows[i]["dbName"].ToString();
                if (!AppServers.Contains(tmpAppServ))
                {
                    AppServers.Add(tmpAppServ);
                    ids.Add(tmpId);
                }
            }
        }

        /// <summary>
        /// Builds the instance name for the server performance counters: the current short time
        /// string by default, or the name attribute of the first servisConfiguration element in
        /// server.config under the application path.
        /// </summary>
        public static string UdelejNazevProInstanciPerformanceCounteru()
        {
            string retval = DateTime.Now.ToShortTimeString();
            if (File.Exists(Enviroment.GetAppPath() + "\\server.config"))
            {
                XmlDataDocument xmlDoc = new XmlDataDocument();
                // Load throws on a missing file race or malformed XML; nahodCitace, the caller
                // here, catches and logs such errors.
                xmlDoc.Load(Enviroment.GetAppPath() + "\\server.config");
                if (xmlDoc.GetElementsByTagName("servisConfiguration").Count > 0)
                {
                    XmlNodeList elemList = xmlDoc.GetElementsByTagName("servisConfiguration");
                    // A servisConfiguration element without a name attribute leaves the time-based
                    // default.
                    if (elemList[0].Attributes["name"] != null)
                        retval = elemList[0].Attributes["name"].Value;
                }
            }
            return retval;
        }

        /// <summary>
        /// Sets up the server counter category under the name from
        /// UdelejNazevProInstanciPerformanceCounteru; any failure is logged and not thrown, so
        /// counter problems never stop initialization.
        /// </summary>
        private static void nahodCitace()
        {
            try
            {
                string nazev = UdelejNazevProInstanciPerformanceCounteru();
                AvPerformanceCounterCategory.InicializujKategoriiServerovychCitacu(nazev);
            }
            catch (Exception ex)
            {
                CYVETOError.ErrorLog(ex, null, DateTime.Now, "OneObject", "", "NewUser", ex.GetType().ToString(), ex.Message, (DBInt)(string)null, "-", "-", (DBGuid)"", (DBString)"-", "-", -1);
            }
        }

        /// <summary>
        /// Does nothing when running without a database; otherwise the first call sets up the
        /// table, state-server object, timer, counters and, when enabled, timed templates.
        /// </summary>
        public static void Initialize()
        {
            if (!Enviroment.BezimBezDatabaze)
            {
                // Fast path without the lock once initialization has finished; the begin flag
                // inside the lock guards against two threads that both passed this test.
                if (!probehlaInicializaceBezSessionID_finally)
                {
                    lock (typeof(CYVETO.MileRio.cActiveUsersStack))
                    {
                        if (!probehlaInicializaceBezSessionID_begin)
                        {
                            // The flag is set before any work so a second caller in the lock
                            // returns even if the work below throws.
                            probehlaInicializaceBezSessionID_begin = true;
                            try
                            {

                                // An exception here is not caught in this method; it leaves
                                // through the finally, which still marks initialization as
                                // finished, so it will not be attempted again.
                                CYVETO.Sys.StateServer.InitializeTable(JmenoStateTabulky);
                                try
                                {
                                    // Every write to odhlasovani.txt sits in its own empty catch,
                                    // so a logging failure cannot change what initialization does.
                                    if (Enviroment.LogujOdhlasovani)
                                    {
                                        File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("SSW.MileRio.cActiveUsersStack.Initialize now: {0} | UserName: {1}" + Environment.NewLine, DateTime.Now, Environment.UserName));
                                    }
                                }
                                catch { }

                                try
                                {
                                    try
                                    {
                                        if (Enviroment.LogujOdhlasovani)
                                        {
                                            File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("SSW.MileRio.cActiveUsersStack.Initialize BEGIN: SetStateServerObject now: {0} | SSW.Prizpusobeni.SSWAplication.Instance == null: {1} | SSW.Prizpusobeni.SSWAplication.Instance.StateServerObjekt == null: {2} | SSW.Prizpusobeni.SSWAplication.Instance.StateServerNastaven: {3} | UserName: {4}" + Environment.NewLine, DateTime.Now, CYVETO.Prizpusobeni.CYVETOAplication.Instance == null, CYVETO.Prizpusobeni.CYVETOAplication.Instance.StateServerObjekt == null, CYVETO.Prizpusobeni.CYVETOAplication.Instance.StateServerNastaven, Environment.UserName));
                                        }
                                    }
                                    catch { }

                                    // A failure to set the state-server object is logged, and
                                    // initialization still goes on to start the timer.
                                    CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetStateServerObject(new CYVETO.Sys.StateServer());

                                    try
                                    {
                                        if (Enviroment.LogujOdhlasovani)
                                        {
                                            File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("SSW.MileRio.cActiveUsersStack.Initialize END: SetStateServerObject now: {0} | SSW.Prizpusobeni.SSWAplication.Instance == null: {1} | SSW.Prizpusobeni.SSWAplication.Instance.StateServerObjekt == null: {2} | SSW.Prizpusobeni.SSWAplication.Instance.StateServerNastaven: {3} | UserName: {4}" + Environment.NewLine, DateTime.Now, CYVETO.Prizpusobeni.CYVETOAplication.Instance == null, CYVETO.Prizpusobeni.CYVETOAplication.Instance.StateServerObjekt == null, CYVETO.Prizpusobeni.CYVETOAplication.Instance.StateServerNastaven, Environment.UserName));
                                        }
                                    }
                                    catch { }
                                }                                
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        if (Enviroment.LogujOdhlasovani)
                                        {
                                            File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("SSW.MileRio.cActiveUsersStack.Initialize ERROR: SetStateServerObject now: {0} | SSW.Prizpusobeni.SSWAplication.Instance == null: {1} | SSW.Prizpusobeni.SSWAplication.Instance.StateServerObjekt == null: {2} | SSW.Prizpusobeni.SSWAplication.Instance.StateServerNastaven: {3} | UserName: {4} | ex.Message: {5}" + Environment.NewLine, DateTime.Now, CYVETO.Prizpusobeni.CYVETOAplication.Instance == null, CYVETO.Prizpusobeni.CYVETOAplication.Instance.StateServerObjekt == null, CYVETO.Prizpusobeni.CYVETOAplication.Instance.StateServerNastaven, Environment.UserName, ex.Message));
                                        }
                                    }
                                    catch { }
                                    CYVETOError.ZalogujExceptionANikdyNespadni(ex);
                                } 

                                // The handler is attached only inside this once-only block, so
                                // ticks are never handled twice.
                                syncTimer.Elapsed += new ElapsedEventHandler(synchronize_timer);
                                // Timer.Interval is in milliseconds: 180000 ms is 3 minutes.
                                syncTimer.Interval = 180000; //3 minuty
                                syncTimer.Enabled = true;
                                syncTimer.Start();

                                try
                                {
                                    nahodCitace();
                                }
                                catch (Exception e)
                                {
                                    CYVETOError.ZalogujExceptionANikdyNespadni(e);
                                }

                                // Timed templates start only when CasovaneSablony is set in
                                // AvTrace.
                                if (CYVETO.Sys.AvTrace.CasovaneSablony)
                                {
                                    CasovanaSablona.Inicializuj();
                                }

                            }
                            finally
                            {
                                probehlaInicializaceBezSessionID_finally = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stavová část Initialize pro start serveru (ServerStartup): tabulka aktivních uživatelů, objekt
        /// stavového serveru a synchronizační časovač. Čítače a časované šablony spouští ServerStartup sám.
        /// Sdílí příznaky s Initialize, takže proběhne nejvýš jednou.
        /// </summary>
        public static void InitializeStateServer()
        {
            // Shares both flags with Initialize, so whichever of the two runs first does the setup
            // and the other returns without repeating it.
            if (Enviroment.BezimBezDatabaze)
                return;
            // Unlike Initialize, the begin flag is checked only inside the lock, so each call
            // takes the lock once.
            lock (typeof(CYVETO.MileRio.cActiveUsersStack))
            {
                if (probehlaInicializaceBezSessionID_begin)
                    return;
                probehlaInicializaceBezSessionID_begin = true;
                try
                {
                    // Exceptions from the table setup or from SetStateServerObject are not caught
                    // here; they reach the caller after the finally marks initialization as
                    // finished.
                    CYVETO.Sys.StateServer.InitializeTable(JmenoStateTabulky);
                    CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetStateServerObject(new CYVETO.Sys.StateServer());

                    syncTimer.Elapsed += new ElapsedEventHandler(synchronize_timer);
                    syncTimer.Interval = 180000; //3 minuty
                    syncTimer.Enabled = true;
                    syncTimer.Start();
                }
                finally
                {
                    probehlaInicializaceBezSessionID_finally = true;
                }
            }
        }

        /// <summary>
        /// Runs avStartUp for the first session only; NewUser calls it while holding the type lock,
        /// so two threads do not both see init as true.
        /// </summary>
        private static void initialize(string sessionid)
        {
            if (init)
            {
                init = false;
                avStartUp((DBGuid)sessionid);
            }

        }

        private static void avStartUp(DBGuid sessionid)
        {
            try
            {
            }
            catch (Exception ex)
            {
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
        }

        /// <summary>
        /// Registers a session in the active-user table with its login, employee, centre, domain,
        /// computer and application data, marks it active and increments the signed-in user
        /// counter; a session already present is left unchanged.
        /// </summary>
        public static void NewUser(string sessionid, string login, string userid, string zamestnanec, string stredisko, string nazevStrediska, string domain, string computer, string username, string appIdentifier)
        {
            // The type lock makes the existence check and the insert one step with respect to
            // other changes to the table.
            lock (typeof(cActiveUsersStack))
            {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - NewUser: " + sessionid.ToString());

                string actDirective = "Nikde";
                try
                {
                    // The object cast makes this a plain reference test; a null sessionid returns
                    // at once, skipping the timing line at the end.
                    if ((object)sessionid == null)
                        return;

                    initialize(sessionid);
                    // The row is requested with a third argument of true and checked for an id
                    // below, so a row whose id is already filled means the session is registered
                    // and nothing is changed.
                    DataRow dr = CYVETO.Sys.StateServer.GetDataRow(JmenoStateTabulky, sessionid, true);
                    if (dr["id"] != DBNull.Value)
                    {
                        return;
                    }
                    DataRow drW = dr;
                    // A sessionid that is not a valid Guid string throws here and is reported
                    // through the general handler below as OnlyErrorLogException.
                    Guid g = new Guid(sessionid);
                    drW["id"] = g;
                    drW["login"] = login;
                    drW["lastLogin"] = DateTime.Now;
                    drW["lastActivity"] = DateTime.Now;
                    // A new session starts with lastVersion 1, active 1, and lastLogin and
                    // lastActivity set to now.
                    drW["lastVersion"] = 1;
                    drW["active"] = 1;
                    // Database name and server come from the session's connection info, keyed by
                    // the same Guid.
                    CYVETO.MileRio.CYVETODataProviders.Utils.SessionConnectPublicInfo connectInfo = CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly.GetSessionConnectInfo(new Guid(sessionid));
                    drW["dbName"] = connectInfo.DBName;
                    drW["dbServerName"] = connectInfo.DBServerName;
                    drW["cUzivatel_id"] = userid;
                    drW["zamestnanec"] = zamestnanec;
                    drW["stredisko"] = stredisko;
                    drW["nazevStrediska"] = nazevStrediska;
                    drW["domain"] = domain;
                    drW["computer"] = computer;
                    drW["appIdentifier"] = appIdentifier;
                    // The machine name is the default and is replaced below by the host:port form
                    // when it can be found.
                    drW["appServerName"] = Environment.MachineName;

                    //TADY ZJISTUJU IDENTIFIKATOR SERVERU, NA KTEREM JSEM PRIHLASEN
                    try
                    {
                        // The lookup runs only while no value is cached; for host "app01" and port
                        // 8080 the value is "app01:8080", and an empty host name leaves the field
                        // null so the next NewUser tries again.
                        if (string.IsNullOrEmpty(fullServerName))
                        {
                            KumulativniServerInfo si = cServerInfo_Proxy.VratServerInfo();
                            if (!string.IsNullOrEmpty(si.HostName))
                                fullServerName = string.Format("{0}:{1}", si.HostName, si.Port);
                        }

                        // The "chyba" marker and values of three characters or fewer after
                        // trimming are not written, so the machine name stays.
                        if (!string.IsNullOrEmpty(fullServerName) && fullServerName != "chyba" && fullServerName.Trim().Length > 3)
                            drW["appServerName"] = fullServerName;
                    }
                    catch (Exception)
                    {
                        // After a failed lookup the marker stops any later lookup, because the
                        // cache is no longer empty.
                        fullServerName = "chyba";
                    }


                    drW["username"] = username;

                    // The row is written to the state server before the counter and employee log
                    // are updated, so a failure there still leaves the session registered.
                    CYVETO.Sys.StateServer.InsertUpdateDataRow(CYVETO.MileRio.cActiveUsersStack.JmenoStateTabulky, drW);

                    if (AvPerformanceCounterCategory.Pc_prihlasehiUzivatele != null)
                        AvPerformanceCounterCategory.Pc_prihlasehiUzivatele.Increment();

                    // actDirective is the prefix of the wrapped error message; from here on errors
                    // are reported with this label instead of "Nikde".
                    actDirective = "ConnectionStack.AddUserCommandMaxInfo(sessionid)";
                    CYVETO.MileRio.cZamestnanecLogSingl.PrihodZamestnanceDoLogu((DBGuid)sessionid, domain, computer);
                }
                catch (CYVETO.MileRio.Exceptions.OnlyMessageBoxException ex)
                {
                    throw ex;
                }
                catch (CYVETO.MileRio.Exceptions.OnlyInformationException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {

                    // Any other exception is logged with the session id and thrown again as
                    // OnlyErrorLogException.
                    CYVETOError.ErrorLog(ex, null, DateTime.Now, "OneObject", "", "NewUser", ex.GetType().ToString(), ex.Message, (DBInt)(string)null, "-", "-", (DBGuid)sessionid, (DBString)"-", "-", -1);
                    throw new Exceptions.OnlyErrorLogException(actDirective + " - " + ex.Message);
                }

                Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - NewUser: " + sessionid.ToString() + ": " + sw.ElapsedMilliseconds.ToString() + " [ms]");
            }

        }

        /// <summary>Nacte pro daneho uzivatele ze stack jeho detaily: jmeno, pocitac.</summary>
        public static bool GetUserInfo(string sessionid, ref string login, ref string username, ref string zamestnanec, ref string computer, ref string domain, ref string appIdentifier)
        {
            try
            {
                Guid sid = new Guid(sessionid);
                DataRow drState = CYVETO.Sys.StateServer.GetDataRow(JmenoStateTabulky, sid);
                if (drState != null)
                {
                    username = drState["username"].ToString();
                    computer = drState["computer"].ToString();
                    appIdentifier = drState["appIdentifier"].ToString();
                    zamestnanec = drState["zamestnanec"].ToString();
                    login = drState["login"].ToString();
                    domain = drState["domain"].ToString();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Zjisti login z SessionID</summary>
        public static string GetLogin(string sessionid)
        {
            string login = "Nezjištěno";

            try
            {
                Guid sid = new Guid(sessionid);
                DataRow drState = CYVETO.Sys.StateServer.GetDataRow(JmenoStateTabulky, sid);
                if (drState != null)
                    login = drState["login"].ToString();
                return login;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Smazani uzivatele
        /// </summary>
        /// <param name="sessionId"></param>
        public static void DeleteUser(DBGuid sessionId)
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - DeleteUser: " + sessionId.ToString());

            lock (typeof(cActiveUsersStack))
            {
                try
                {
                    CYVETO.Sys.StateServer.DeleteDataRow(JmenoStateTabulky, sessionId);
                    ServerSession.Delete(sessionId);

                    // The counter is decremented only if both deletions above completed without
                    // throwing.
                    if (AvPerformanceCounterCategory.Pc_prihlasehiUzivatele != null)
                        AvPerformanceCounterCategory.Pc_prihlasehiUzivatele.Decrement();
                }
                catch (Exception ex)
                {
                    CYVETOError.ZalogujExceptionANikdyNespadni(ex);
                }
            }
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - DeleteUser: " + sessionId.ToString() + ": " + sw.ElapsedMilliseconds.ToString() + " [ms]");
        }

        public static void UlozSessionInfo(DBGuid sessionId)
        {
            try
            {
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Ends a session's work on the server in a fixed order: save transaction timing, end its
        /// data store processes, UlozSessionInfo, close the employee log entry and remove access
        /// rights. Each step has its own try, so a failing step does not stop the rest.
        /// </summary>
        public static void AkcePriDeleteKillUser(DBGuid sessionId, bool nasilne)
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - begin ukoncovani uzivatele: " + sessionId.ToString());

            try
            {
                // Runs first, while the server session still exists, because
                // RemoveAndSaveUserTransactionsInfo reads the login name from it.
                RemoveAndSaveUserTransactionsInfo(sessionId);
            }
            catch (Exception ex)
            {
                try
                {
                    CYVETO.Sys.AvTrace.WriteToTrace("AkcePriDeleteKillUser: RemoveUserTransactionsInfo: ERROR: " + ex.Message, null, sessionId.ToString());
                }
                catch
                {
                }
            }
            try
            {
                // Named locals make clear which argument is which: no data access object name,
                // search the public collection too, and beCarefullToLocalSQLProcesses false.
                string dataAccessObjectName = null;
                string MethodName = "AkcePriDeleteKillUser";
                DBGuid cachedSessionId = sessionId;
                bool searchAlsoInPublicCollection = true;
                bool beCarefullToLocalSQLProcesses = false;
                CYVETODataCommunication.KillProcessInDataStore(dataAccessObjectName, MethodName, cachedSessionId, searchAlsoInPublicCollection, beCarefullToLocalSQLProcesses);
            }
            catch (Exception ex)
            {
                try
                {
                    CYVETO.Sys.AvTrace.WriteToTrace("AkcePriDeleteKillUser: UkonciVsechnySQLProcesyZaSessionID: ERROR: " + ex.Message, null, sessionId.ToString());
                }
                catch
                {
                }
            }
            try
            {
                UlozSessionInfo(sessionId);
            }
            catch (Exception ex)
            {
                try
                {
                    CYVETO.Sys.AvTrace.WriteToTrace("AkcePriDeleteKillUser: UlozSessionInfo: ERROR: " + ex.Message, null, sessionId.ToString());
                }
                catch
                {
                }
            }
            try
            {
                // nasilne is passed on to the employee log; deleteInactiveUsers always passes
                // true.
                cZamestnanecLogSingl.UkonciZamestnanceVLogu(sessionId, nasilne);
            }
            catch (Exception ex)
            {
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
            try
            {
                AccessRightsStack.RemoveAccessRights(sessionId);
            }
            catch (Exception ex)
            {
                try
                {
                    CYVETO.Sys.AvTrace.WriteToTrace("AkcePriDeleteKillUser: RemoveAccessRights: ERROR: " + ex.Message, null, sessionId.ToString());
                }
                catch
                {
                }
            }
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - end ukoncovani uzivatele: " + sessionId.ToString() + ": " + sw.ElapsedMilliseconds.ToString() + " [ms]");
        }
        /// <summary>
        /// Marks the session inactive with lastActivity set to DateTime.MinValue, so the
        /// deleteInactiveUsers call that follows removes it in the same pass; that call checks all
        /// rows, not only this session.
        /// </summary>
        public static void KillUser(string sessionid)
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - KillUser: " + sessionid);

            try
            {
                Guid sid = new Guid(sessionid);
                DataRow dr = CYVETO.Sys.StateServer.GetDataRow(JmenoStateTabulky, sid);
                // An unknown session changes nothing, and an invalid Guid string is logged and
                // traced rather than thrown.
                if (dr != null)
                {
                    CYVETO.Sys.StateServer.SetValue(JmenoStateTabulky, "active", sid, 0);
                    // Inactive time measured from DateTime.MinValue is far above any
                    // DeleteUserMinutes setting, so the deletion test passes at once.
                    CYVETO.Sys.StateServer.SetValue(JmenoStateTabulky, "lastActivity", sid, DateTime.MinValue);

                    deleteInactiveUsers();
                }
            }
            catch (Exception e)
            {
                CYVETOError.ZalogujExceptionANikdyNespadni(e);
                CYVETO.Sys.AvTrace.WriteToTrace("ETACU:" + e.ToString().Replace(Environment.NewLine, "|") + "-" + e.Message.Replace(Environment.NewLine, "|"), CallingObject: "OneObject.cs", Typ: CYVETO.Sys.AvTrace.TraceType.Error, s: sessionid);
            }

            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - KillUser: " + sessionid + ": " + sw.ElapsedMilliseconds.ToString() + " [ms]");
        }

        /// <summary>
        /// Checks each session in a copy of the active-user table: a session idle longer than
        /// DeleteUserMinutes and already marked inactive is ended and removed; any other session
        /// gets its active flag set from whether it has been idle longer than Interval.
        /// </summary>
        private static void deleteInactiveUsers()
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - deleteInactiveUsers");

            // The work is done only on the server; when Session.IsClient is true only the timing
            // lines are written.
            if (!Session.IsClient)
            {
                lock (typeof(cActiveUsersStack))
                {
                    // Interval, in minutes of idle time, is compared with
                    // InactiveTime.TotalMinutes below and decides only the active flag, not
                    // deletion.
                    double Interval = UserFunction.IntervalProClientRefreshEvent / 20000;
                    double InactiveMinutesForDelete = CYVETO.Sys.AvTrace.DeleteUserMinutes;
                    int x = 0;
                    DateTime LAtmp = DateTime.Now;
                    DataTable dsState = CYVETO.Sys.StateServer.GetDataTableCopy(JmenoStateTabulky, true);
                    // The loop runs over a copy and reads active from that copy, so a flag changed
                    // in this pass is not seen until the next pass.
                    for (x = dsState.Rows.Count - 1; x >= 0; x--)
                    {
                        LAtmp = Convert.ToDateTime(dsState.Rows[x]["lastActivity"].ToString());
                        TimeSpan InactiveTime = DateTime.Now - LAtmp;
                        // Rows with a null active value count as inactive for the deletion test.
                        DBGuid objId = (DBGuid)dsState.Rows[x]["id"].ToString();
                        bool jeAktivni = false;
                        if (dsState.Rows[x]["active"] != DBNull.Value)
                            jeAktivni = (bool)dsState.Rows[x]["active"];
                        // Normally deletion takes two ticks: with DeleteUserMinutes 30, a row idle
                        // 40 minutes but still active is first set to active 0, and three minutes
                        // later, at 43 idle minutes and inactive, it is removed.
                        if ((InactiveTime.TotalMinutes > InactiveMinutesForDelete) && (!jeAktivni))
                        {
                            // Cleanup runs before the server session is deleted further down,
                            // because both it and the logging below read data from that session.
                            AkcePriDeleteKillUser(objId, true);

                            try
                            {
                                if (Enviroment.LogujOdhlasovani)
                                {
                                    try
                                    {
                                        // Login name and employee id are each read in their own
                                        // try, so one failing value is written as its error
                                        // message while the other is still logged.
                                        InnerSession logginGui = ServerSession.GetUserSessionInfo(objId, true, null);
                                        string loginName = "null";
                                        try
                                        {
                                            DBString loginNameDB = logginGui.LoginName;
                                            if (!loginNameDB.IsNull) loginName = loginNameDB.ToString();
                                        }
                                        catch (Exception ex)
                                        {
                                            loginName = ex.Message;
                                        }
                                        string cz = "null";
                                        try
                                        {
                                            DBGuid czDB = logginGui.CZamestnanec_id;
                                            if (!czDB.IsNull) cz = czDB.ToString();
                                        }
                                        catch (Exception ex)
                                        {
                                            cz = ex.Message;
                                        }
                                        File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("deleteInactiveUsers sid: {0} | now: {1} | lastActivity: {2} | inactiveTime: {3} | delmin: {4} | inactmin: {5} | i: {6} | loginName: {7} | cZamestnanec_id: {8} | MachineName: {9} | UserName: {10} | GetAppPath: {11} | CurrentDirectory: {12}" + Environment.NewLine, objId, DateTime.Now, LAtmp, InactiveTime, InactiveMinutesForDelete, Interval, x, loginName, cz, Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
                                    }
                                    catch
                                    {
                                        // If reading the session fails, the line is written again
                                        // without the login name and employee id.
                                        try
                                        {
                                            File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("deleteInactiveUsers sid: {0} | now: {1} | lastActivity: {2} | inactiveTime: {3} | delmin: {4} | inactmin: {5} | i: {6} | MachineName: {7} | UserName: {8} | GetAppPath: {9} | CurrentDirectory: {10}" + Environment.NewLine, objId, DateTime.Now, LAtmp, InactiveTime, InactiveMinutesForDelete, Interval, x, Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
                                        }
                                        catch { }
                                    }
                                }

                                
                                string machineName = Environment.MachineName;
                                machineName += ", " + Environment.UserName;
                                machineName += ", " + Enviroment.GetAppPath();

                                // Calls the stored procedure dsp_AktivniUzivatel_delete with the
                                // session id and a description of this machine, user and
                                // application path.
                                CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams dataProviderRequestParams = new CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams();
                                dataProviderRequestParams.SetParam("id_2", objId);
                                dataProviderRequestParams.SetParam("zaplikace", "true");
                                dataProviderRequestParams.SetParam("detail", machineName);
                                dataProviderRequestParams.SetParam("ap_server", string.Format("{0}, {1}", Environment.MachineName, Enviroment.GetAppPath()));
                                dataProviderRequestParams.CommandType = CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.StoredProcedure;
                                dataProviderRequestParams.ObjectName = "dsp_AktivniUzivatel_delete";
                                bool cache = true;
                                CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly dataProvider = new CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly(cache);
                                dataProvider.ExecuteNonQuery(dataProviderRequestParams);
                            }
                            catch (Exception ex)
                            {
                                // A failure in logging or the stored procedure is traced, and the
                                // state-server row is still removed below.
                                CYVETO.Sys.AvTrace.WriteToTrace("ETACU:" + ex.ToString().Replace(Environment.NewLine, "|") + "-" + ex.Message.Replace(Environment.NewLine, "|"), CallingObject: "OneObject.cs", Typ: CYVETO.Sys.AvTrace.TraceType.Error, s: objId.ToString());
                            }

                            // The state-server row, cached connection info and server session are
                            // removed in that order, then the counter is decremented; an exception
                            // in these steps leaves this method.
                            CYVETO.Sys.StateServer.DeleteDataRow(JmenoStateTabulky, objId);
                            CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnlyCache.Instance.RemoveSessionConnectInfoFromCollection(objId.ToGuid());
                            
                            ServerSession.Delete(objId);
                            

                            if (AvPerformanceCounterCategory.Pc_prihlasehiUzivatele != null)
                                AvPerformanceCounterCategory.Pc_prihlasehiUzivatele.Decrement();

                        }
                        else
                        {
                            // Only flags that differ are written: an idle row that is active or
                            // null is set to 0, and a row within Interval that is inactive or null
                            // is set to 1.
                            if (InactiveTime.TotalMinutes > Interval)
                            {
                                if ((dsState.Rows[x]["active"] == DBNull.Value) || (((bool)dsState.Rows[x]["active"]) == true))
                                    CYVETO.Sys.StateServer.SetValue(JmenoStateTabulky, "active", objId, 0);
                            }
                            else
                            {
                                if ((dsState.Rows[x]["active"] == DBNull.Value) || (((bool)dsState.Rows[x]["active"]) == false))
                                    CYVETO.Sys.StateServer.SetValue(JmenoStateTabulky, "active", objId, 1);
                            }
                        }
                    }
                }
            }

            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - deleteInactiveUsers: " + sw.ElapsedMilliseconds.ToString() + " [ms]");
        }

        /// <summary>
        /// Records activity for a session by setting lastActivity to now, which makes the next tick
        /// set it active again, and then updates attendance; errors are logged and traced, never
        /// thrown.
        /// </summary>
        public static void UpdateUser(Guid sessionId)
        {
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - UpdateUser: " + sessionId.ToString());

            lock (typeof(cActiveUsersStack))
            {
                try
                {
                    try
                    {
                        if (Enviroment.LogujOdhlasovani)
                        {
                            File.AppendAllText(Path.Combine(Enviroment.GetAppPath(), "odhlasovani.txt"), string.Format("UpdateUser now: {0} | sessionid: {1} | MachineName: {2} | UserName: {3} | GetAppPath: {4} | CurrentDirectory: {5}" + Environment.NewLine, DateTime.Now, sessionId, Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
                        }
                    }
                    catch { }

                    // An unknown session id is whatever SetValue does with it; the attendance
                    // update still runs.
                    CYVETO.Sys.StateServer.SetValue(JmenoStateTabulky, "lastActivity", sessionId, DateTime.Now);
                    updateDochazka(sessionId);
                }
                catch (Exception e)
                {
                    CYVETOError.ZalogujExceptionANikdyNespadni(e);
                    CYVETO.Sys.AvTrace.WriteToTrace("ETACU:" + e.ToString().Replace(Environment.NewLine, "|") + "-" + e.Message.Replace(Environment.NewLine, "|"), CallingObject: "OneObject.cs", Typ: CYVETO.Sys.AvTrace.TraceType.Error, s: sessionId.ToString());
                }
            }

            Console.WriteLine(Enviroment.ServerInfo.Now.ToLongTimeString() + " - UpdateUser: " + sessionId.ToString() + ": " + sw.ElapsedMilliseconds.ToString() + " [ms]");
        }

        /// <summary>
        /// Extends or creates automatic attendance records for the session's employee: an open
        /// record for today whose end has passed is moved past now, and when today has no records,
        /// yesterday's matching record is closed at 23:59 and a new record for today is created.
        /// </summary>
        private static void updateDochazka(System.Guid sid)
        {
            // Runs only when the application instance is null or its ApplicationIdentifier matches
            // the given enum value, and JsemNaProseku returns true.
            if ((CYVETO.Prizpusobeni.CYVETOAplication.Instance == null || CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SSWOffice) &&
                Enviroment.JsemNaProseku())
            {
                DBGuid cZamestnanec_id = (DBGuid)(string)null;
                // On a client the employee comes from the current session, otherwise from the
                // server session; a null employee id stops here.
                if (Session.IsClient)
                {
                    cZamestnanec_id = Session.Current.CZamestnanec_id;
                }
                else
                {
                    cZamestnanec_id = ServerSession.GetUserSessionInfo((DBGuid)sid, true, null).CZamestnanec_id;
                }
                if (!cZamestnanec_id.IsNull)
                {
                    DateTime nowServerTime = Enviroment.ServerInfo.Now;
                    string dataWhere = CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.VratWhereProAutomat(cZamestnanec_id, nowServerTime);
                    string where = dataWhere;
                    DataTable dtAutomat = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cMivezoOfficeDochazkaAutomatAgenda", (DBGuid)sid, null, where, null, null);
                    // Continues only when exactly one automat row matches the employee at the
                    // current server time; none or several do nothing.
                    if (dtAutomat.Rows.Count == 1)
                    {
                        bool ukonceniAutomaticky = true;
                        // The default true is overwritten: bool.TryParse sets the result to false
                        // when the text cannot be parsed, so an empty or unreadable value means no
                        // automatic end.
                        bool.TryParse(dtAutomat.Rows[0]["ukonceniAutomaticky"].ToString(), out ukonceniAutomaticky);

                        string dataWhereDochazka = CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.VratWhereProDochazku(cZamestnanec_id, nowServerTime);
                        where = dataWhereDochazka;
                        DataTable dtDochazka = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cMivezoOfficeDochazkaAgenda", (DBGuid)sid, null, where, null, null);
                        // Today's records are filtered to those whose cinnost equals the automat
                        // row's cinnost, and the first match is used.
                        DataRow[] dochazky = dtDochazka.Select(string.Format("cinnost = '{0}'", dtAutomat.Rows[0]["cinnost"]));
                        CYVETO.AvisME.Mivezo.cMivezoOfficeDochazka dochazkaObj = new CYVETO.AvisME.Mivezo.cMivezoOfficeDochazka((DBGuid)sid);
                        // Today having any records, even none with that cinnost, takes this
                        // branch, and then nothing is changed unless a matching record exists.
                        if (dtDochazka.Rows.Count > 0)
                        {
                            if (dochazky.Length > 0)
                            {
                                dochazkaObj.ServerLoad(dochazky[0]["id"].ToString());
                                // A record marked by ZmenaData is not touched, nor one whose
                                // automat has automatic end turned off.
                                if (!dochazkaObj.ZmenaData.IsTrue && ukonceniAutomaticky)
                                {
                                    // Only an end already in the past is moved, to now shifted by
                                    // CasPosunu.o1h and rounded to minutes, so each UpdateUser
                                    // call during the day keeps it ahead of the current time.
                                    if (((DateTime)dochazkaObj.DatumDo).CompareTo(nowServerTime) < 0)
                                    {
                                        dochazkaObj.DatumDo = (DBDateTime)CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas(nowServerTime, CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o1h));
                                        dochazkaObj.ServerSave();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no records today, yesterday's automat and attendance are
                            // checked using the same rules, one day back from the server time.
                            DateTime dateTimeByday = nowServerTime.AddDays(-1);
                            string dataWherebyday = CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.VratWhereProAutomat(cZamestnanec_id, dateTimeByday);
                            where = dataWherebyday;
                            DataTable dtAutomatByday = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cMivezoOfficeDochazkaAutomatAgenda", (DBGuid)sid, null, where, null, null);
                            if (dtAutomatByday.Rows.Count == 1)
                            {
                                bool ukonceniAutomatickyByday = true;
                                bool.TryParse(dtAutomatByday.Rows[0]["ukonceniAutomaticky"].ToString(), out ukonceniAutomatickyByday);
                                string dataWhereDochazkaByday = CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.VratWhereProDochazku(cZamestnanec_id, dateTimeByday);
                                where = dataWhereDochazkaByday;
                                DataTable dtDochazkaByday = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cMivezoOfficeDochazkaAgenda", (DBGuid)sid, null, where, null, null);
                                DataRow[] dochazkyByday = dtDochazkaByday.Select(string.Format("cinnost = '{0}'", dtAutomatByday.Rows[0]["cinnost"]));
                                // A new record for today is created only when yesterday has a
                                // record matching yesterday's automat cinnost; otherwise nothing
                                // is created.
                                if (dtDochazkaByday.Rows.Count > 0 && dochazkyByday.Length > 0)
                                {
                                    CYVETO.AvisME.Mivezo.cMivezoOfficeDochazka dochazkaObjByDay = new CYVETO.AvisME.Mivezo.cMivezoOfficeDochazka((DBGuid)sid);
                                    dochazkaObjByDay.ServerLoad(dochazkyByday[0]["id"].ToString());
                                    bool saveDochazkaObjByDay = false;
                                    if (!dochazkaObjByDay.ZmenaData.IsTrue && ukonceniAutomatickyByday)
                                    {
                                        // Yesterday's record is closed at 23:59 of that day,
                                        // unless it is marked by ZmenaData or its automat has
                                        // automatic end turned off.
                                        dochazkaObjByDay.DatumDo = (DBDateTime)new DateTime(dateTimeByday.Year, dateTimeByday.Month, dateTimeByday.Day, 23, 59, 0, 0);
                                        saveDochazkaObjByDay = true;
                                    }
                                    dochazkaObj = new CYVETO.AvisME.Mivezo.cMivezoOfficeDochazka((DBGuid)sid);
                                    dochazkaObj.CZamestnanec_id = cZamestnanec_id;
                                    // The new record runs from midnight today to midnight shifted
                                    // by CasPosunu.o8_5h, rounded to minutes, and is marked as a
                                    // working record.
                                    dochazkaObj.DatumOd = (DBDateTime)new DateTime(nowServerTime.Year, nowServerTime.Month, nowServerTime.Day, 0, 0, 0);
                                    dochazkaObj.DatumDo = (DBDateTime)CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas((DateTime)dochazkaObj.DatumOd, CYVETO.AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o8_5h));
                                    dochazkaObj.Pracovni = (DBBool)true;

                                    // Place, activity and project come from today's automat row,
                                    // not yesterday's.
                                    dochazkaObj.CMivezoOfficeDochazkaMisto_id = (DBGuid)dtAutomat.Rows[0]["cMivezoOfficeDochazkaMisto_id"].ToString();
                                    dochazkaObj.CMivezoOfficeDochazkaCinnost_id = (DBGuid)dtAutomat.Rows[0]["cMivezoOfficeDochazkaCinnost_id"].ToString();
                                    dochazkaObj.CProjekt_id = (DBGuid)dtAutomat.Rows[0]["cProjekt_id"].ToString();

                                    // Both saves happen in the transaction started on the new
                                    // record, yesterday's first; on any error the transaction is
                                    // rolled back and the error is not thrown or logged.
                                    dochazkaObj.BeginTransaction();
                                    try
                                    {
                                        if (saveDochazkaObjByDay)
                                            dochazkaObjByDay.ServerSave();

                                        dochazkaObj.ServerSave();
                                        dochazkaObj.CommitTransaction();
                                    }
                                    catch (Exception)
                                    {
                                        dochazkaObj.RollbackTransaction();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion


    }
}
