/*
 * Holds one user's session state for a session id: user, employee, unit, cost centre, node,
 * accounting year, database location and substitution data, all copied from a single cUserInfo
 * row. NastavSiNoveSessionID is the entry point. Under a lock it records the id, gets the database
 * names, fetches the row (from the data store on a client, by SQL otherwise) and fills the
 * private-setter properties. On client or web-report sessions it then resolves substitution
 * through zastupInfoNeed and can regenerate the rights cache. Clear resets the state and is called
 * by the constructor, by reload_serverSessionOnly and on id changes. The organizational structure
 * id and two derived InnerSession instances are built lazily, each behind its own lock object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;

using CYVETO.Sys;
using CYVETO.MileRio.Security;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.MileRio
{	
	public sealed class InnerSession
	{
        #region Constructor
        /// <summary>
        /// The flags are stored before Clear runs because Clear reads initRights_itsForClientOnly
        /// to decide whether to create AccessRights. All three Clear arguments are true, so rights,
        /// static stack, LoginName and DbAlias all start empty.
        /// </summary>
        public InnerSession(bool initRights_itsForClientOnly = true, bool proOrgStrukturu_proAktualniDatum = false)
        {
            this.initRights_itsForClientOnly = initRights_itsForClientOnly;
            this.proOrgStrukturu_proAktualniDatum = proOrgStrukturu_proAktualniDatum;
            needsReload_serverSessionOnly = false;
            bool clearRigths = true;
            bool reInitRights = true;
            bool clearStaticStack = true;
            Clear(clearRigths, reInitRights, clearStaticStack);
        }

        /// <summary>
        /// When false, Clear leaves Rights null. Both derived-session getters pass false, so those
        /// inner sessions carry no AccessRights of their own.
        /// </summary>
        readonly bool initRights_itsForClientOnly = true;

        readonly bool proOrgStrukturu_proAktualniDatum = false;

        /// <summary>
        /// Built on first access by StaticStack and dropped by Clear only when clearStaticStack is
        /// true.
        /// </summary>
        CYVETOObjectsCollection staticStack = null;

        #endregion

        #region needsReload_serverSessionOnly

        // poslouzi pro jine scenare prihlaseni stare a to reload_serverSessionOnly

        /// <summary>
        /// Znacka pro load session hostitelskeho appu na serveru
        /// </summary>
        [DefaultValue(false)]
        internal bool needsReload_serverSessionOnly { get; private set; }
        /// <summary>
        /// Clears only the loaded user data and keeps rights, static stack, LoginName and DbAlias.
        /// The flag makes the next NastavSiNoveSessionID call reload even when the id is unchanged
        /// or equals CloneGuid, and that call sets the flag back to false.
        /// </summary>
        internal void reload_serverSessionOnly()
        {
            needsReload_serverSessionOnly = true;
            bool clearRigths = false;
            bool reInitRights = false;
            bool clearStaticStack = false;
            Clear(clearRigths, reInitRights, clearStaticStack);
        }
        
        #endregion


        #region Clear

        /// <summary>
        /// When clearRigths is true, Rights becomes null, or a fresh AccessRights("All") if
        /// initRights_itsForClientOnly is set and the process is a client or web-report session.
        /// Every loaded field is nulled whatever the flags are, including zastupInfo and the
        /// current-date session cache. The cached 2012-structure session is not touched here.
        /// </summary>
        public void Clear(bool clearRigths = true, bool reInitRights = true, bool clearStaticStack = true)
        {
            if (clearRigths)
            {
                Rights = null;
                if (initRights_itsForClientOnly)
                    if (Session.IsClient || Session.IsWebSestavy)
                        Rights = new AccessRights("All");
            }
            // Calls Clear on the existing collection before dropping the reference; the
            // StaticStack getter then builds a new one on the next read.
            if (clearStaticStack)
                if (staticStack != null)
                {
                    staticStack.Clear();
                    staticStack = null;
                }
            ID = (DBGuid)null;
            Zastup = TypZastupu.None;
            CUzivatel_id_zastupovany = (DBGuid)null;
            LoginName_zastupovany = (DBString)null;
            JmenoZamestnance_zastupovany = (DBString)null;
            LdapRoles = null;
            Trusted = false;
            Verze = null;
            CUzivatel_id = (DBGuid)null;
            CUtvar_id = (DBGuid)null;
            CStredisko_id = (DBGuid)null;
            CZamestnanec_id = (DBGuid)null;
            JmenoZamestnance = (DBString)null;
            CisloStrediska = (DBString)null;
            NazevStrediska = (DBString)null;
            KodUtvaru = (DBString)null;
            NazevUtvaru = (DBString)null;
            NazevOrganizace = (DBString)null;
            UliceUtvaru = (DBString)null;
            NazevObceUtvaru = (DBString)null;
            PSCUtvaru = (DBString)null;
            StatUtvaru = (DBString)null;
            ICO = (DBString)null;
            DIC = (DBString)null;
            CisUzlu = (DBString)null;
            CisUzluDb = (DBString)null;
            UzelDb = (DBInt)null;
            CUzel_id = (DBGuid)null;
            HlavniUtvar_id = (DBGuid)null;
            HlavniStredisko_id = (DBGuid)null;
            UcetniRok = (DBString)null;
            IsUcetniRokAktualEqual = (DBBool)null;
            IsUcetniRokAktualOrNew = (DBBool)null;
            DbServerName = null;
            DbName = null;
            ServerID = null;
            CUcetniRok_id = (DBGuid)null;
            cOrganizacniStruktura_id = (DBGuid)null;
            // MinValue plus a null instance makes the next UserSessionInfo_proAktualniDatum read
            // rebuild the derived session.
            userSessionInfo_proAktualniDatum_lastLoad = DateTime.MinValue;
            userSessionInfo_proAktualniDatum = null;
            zastupInfo = null;
            // LoginName and DbAlias are reset only together with the static stack.
            // reload_serverSessionOnly and the id-change path in NastavSiNoveSessionID pass false,
            // so both values survive them.
            if (clearStaticStack)
            {
                LoginName = (DBString)null;
                DbAlias = null;
                CUcetniRok_id = (DBGuid)null;
            }
        }
        #endregion

        #region Rights
        public AccessRights Rights { get; private set; }
        #endregion

        #region StaticStack
        /// <summary>
        /// Lazy creation without a lock; two threads reading it first at the same moment could each
        /// build a collection.
        /// </summary>
        public CYVETOObjectsCollection StaticStack
        {
            get
            {
                if (this.staticStack == null)
                    this.staticStack = new CYVETOObjectsCollection();
                return this.staticStack;
            }
        }
        #endregion

        #region GetDefiniceOrganizace

        public IDefiniceOrganizace GetDefiniceOrganizace()
        {
            return UserFunctionSingl_Proxy.GetDefiniceOrganizace(ID);
        }
        #endregion

        #region IsGRC
        public bool IsGRC
        {
            get
            {
                return UserFunction.IsGRC(CisUzlu.ToString());
            }
        }
        #endregion

        #region ID
        public DBGuid ID { get; private set; }
        #endregion

        #region DataAccess
        /// <summary>
        /// Data the client reads for its session (the agenda list of the application). The program runs without an
        /// application server, so this is the in-process reader the proxy AgendyXMLFile_Proxy uses without remoting.
        /// </summary>
        internal AgendyXMLFile DataAccess
        {
            get { return new AgendyXMLFile(); }
        }
        #endregion

        #region Zastup
        /// <summary>
        /// Mixed and SpecificUser decide which extra parameters GenerateCacheClientOnly sends.
        /// None, and its alias Nezastupuje, add neither.
        /// </summary>
        public enum TypZastupu
        {
            None,
            /// <summary>
            /// Jméno, pod kterým přihlášení (frmLogin) předává None: uživatel nikoho nezastupuje.
            /// </summary>
            Nezastupuje = None,
            Mixed,
            SpecificUser
        }
        public TypZastupu Zastup { get; private set; }
        #endregion

        #region CUzivatel_id_zastupovany
        public DBGuid CUzivatel_id_zastupovany { get; private set; }
        #endregion

        #region LoginName_zastupovany
        public DBString LoginName_zastupovany { get; private set; }
        #endregion

        #region JmenoZamestnance_zastupovany
        public DBString JmenoZamestnance_zastupovany { get; private set; }
        #endregion

        #region LdapRoles
        public string LdapRoles { get; private set; }
        #endregion

        #region Trusted
        public bool Trusted { get; private set; }
        #endregion

        #region Verze
        public DBString Verze { get; private set; }
        #endregion

        #region LoginName
        public DBString LoginName { get; private set; }
        public void SetLoginName(DBString loginName)
        {
            LoginName = loginName;
        }
        #endregion

        #region CUzivatel_id
        public DBGuid CUzivatel_id { get; private set; }
        #endregion

        #region CUtvar_id
        public DBGuid CUtvar_id { get; private set; }
        #endregion

        #region CStredisko_id
        public DBGuid CStredisko_id { get; private set; }
        #endregion

        #region CZamestnanec_id
        public DBGuid CZamestnanec_id { get; private set; }
        #endregion

        #region JmenoZamestnance
        public DBString JmenoZamestnance { get; private set; }
        #endregion

        #region CisloStrediska
        public DBString CisloStrediska { get; private set; }
        #endregion

        #region NazevStrediska
        public DBString NazevStrediska { get; private set; }
        #endregion

        #region KodUtvaru
        public DBString KodUtvaru { get; private set; }
        #endregion

        #region NazevUtvaru
        public DBString NazevUtvaru { get; private set; }
        #endregion

        #region NazevOrganizace
        public DBString NazevOrganizace { get; private set; }
        #endregion

        #region UliceUtvaru
        public DBString UliceUtvaru { get; private set; }
        #endregion

        #region NazevObceUtvaru
        public DBString NazevObceUtvaru { get; private set; }
        #endregion

        #region PSCUtvaru
        public DBString PSCUtvaru { get; private set; }
        #endregion

        #region StatUtvaru
        public DBString StatUtvaru { get; private set; }
        #endregion

        #region ICO
        public DBString ICO { get; private set; }
        #endregion

        #region DIC
        public DBString DIC { get; private set; }
        #endregion

        #region CisUzlu
        public DBString CisUzlu { get; private set; }
        #endregion

        #region CisUzluDb
        public DBString CisUzluDb { get; private set; }
        #endregion

        #region UzelDb
        public DBInt UzelDb { get; private set; }
        #endregion

        #region CUzel_id
        public DBGuid CUzel_id { get; private set; }
        #endregion

        #region HlavniUtvar_id
        public DBGuid HlavniUtvar_id { get; private set; }
        #endregion

        #region HlavniStredisko_id
        public DBGuid HlavniStredisko_id { get; private set; }
        #endregion

        #region DbServerName
        public DBString DbServerName { get; private set; }
        #endregion

        #region DbName
        public DBString DbName { get; private set; }
        #endregion

        #region DbAlias
        public DBString DbAlias { get; private set; }
        public void SetDBAlias(DBString dbAlias)
        {
            DbAlias = dbAlias;
        }
        #endregion

        #region ServerID
        [DefaultValue("")]
        public DBString ServerID { get; private set; }
        #endregion

        #region CUcetniRok_id
        public DBGuid CUcetniRok_id { get; private set; }
        #endregion

        #region UcetniRok
        public DBString UcetniRok { get; private set; }
        #endregion

        #region IsUcetniRokAktualEqual
        public DBBool IsUcetniRokAktualEqual { get; private set; }
        #endregion

        #region IsUcetniRokAktualOrNew
        public DBBool IsUcetniRokAktualOrNew { get; private set; }
        #endregion

        #region COrganizacniStruktura_id
        readonly object cOrganizacniStruktura_id_locker = new object();
        DBGuid cOrganizacniStruktura_id = null;

        /// <summary>
        /// Double-checked locking: the null test is repeated inside the lock so concurrent first
        /// reads run the query once. In no-database mode the stored value is returned with no
        /// query.
        /// </summary>
        public DBGuid COrganizacniStruktura_id
        {
            get
            {
                // Neni to vypocitany sql field protoze to je jednodussi
                if (!Enviroment.BezimBezDatabaze && cOrganizacniStruktura_id.IsNull)
                {
                    lock (cOrganizacniStruktura_id_locker)
                        if (cOrganizacniStruktura_id.IsNull)
                        {
                            // Reads the accounting-year row for CUcetniRok_id. Exactly one row is
                            // required; zero or several rows throw before the value is cached.
                            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUcetniRok", sessionId: ID, where: "UR.id='" + CUcetniRok_id.ToString() + "'");
                            if (dt.Rows.Count < 1)
                                throw new Exception("Nenalezena organizační struktura pro cUcetniRok_id='" + CUcetniRok_id.ToString() + "'");
                            else if (dt.Rows.Count > 1)
                                throw new Exception("Nalezena více než jedna organizační struktura pro cUcetniRok_id='" + CUcetniRok_id.ToString() + "'");
                            cOrganizacniStruktura_id = (DBGuid)dt.Rows[0]["cOrganizacniStruktura_id"].ToString();
                        }
                }
                return cOrganizacniStruktura_id;
            }
        }

        #endregion

        #region UserSessionInfo_proAktualniDatum
        readonly object userSessionInfo_proAktualniDatum_locker = new object();
        DateTime userSessionInfo_proAktualniDatum_lastLoad = DateTime.MinValue;
        InnerSession userSessionInfo_proAktualniDatum = null;

        /// <summary>
        /// InnerSession se session nactenou ze serveru aktualni nejen na danou verzi ale na aktualni datum.
        /// Cachuje se na jeden den.
        /// </summary>
        public InnerSession UserSessionInfo_proAktualniDatum
        {
            // Client only. Clear resets this cache, and it also expires on time. The first read
            // always loads, because lastLoad starts at MinValue and the gap exceeds 1440 minutes.
            get
            {
                if (!Session.IsClient) throw new InvalidOperationException("UserSessionInfo_proAktualniDatum lze pouzit pouze na klientu.");
                DateTime now;
                lock (userSessionInfo_proAktualniDatum_locker)
                {
                    now = Enviroment.ServerInfo.Now;
                    // Reloads when more than 1440 minutes have passed or the day of month differs.
                    // Example: loaded at 23:50 and read at 00:05 is only 15 minutes, but the Day
                    // values differ, so it reloads. The same day number a month later is caught by
                    // the minute test.
                    if ((now - userSessionInfo_proAktualniDatum_lastLoad).TotalMinutes > (60 * 24) || now.Day != userSessionInfo_proAktualniDatum_lastLoad.Day)
                        userSessionInfo_proAktualniDatum = null;
                    if (userSessionInfo_proAktualniDatum == null)
                    {
                        // The derived session has no rights object and loads the same ID with stav
                        // PodleAktualnihoData. It passes no substitution callback and sets
                        // generujCacheAPrenactiPravaClientOnly to false, so no cache or rights
                        // regeneration runs for it.
                        userSessionInfo_proAktualniDatum = new InnerSession(false, true);
                        userSessionInfo_proAktualniDatum.NastavSiNoveSessionID(ID, "UserInfo_proAktualniDatum", null, false, false, VyberPodleOrgStrukturaStav.PodleAktualnihoData);
                        userSessionInfo_proAktualniDatum_lastLoad = now;
                    }
                    return userSessionInfo_proAktualniDatum;
                }
            }
        }
        #endregion

        #region UserSessionInfo_proOrgStrukt2012
        readonly object userSessionInfo_proOrgStrukt2012_locker = new object();
        InnerSession userSessionInfo_proOrgStrukt2012 = null;
        /// <summary>
        /// Built once with stav OrganizacniStruktura2012 and never expired. Clear does not reset it
        /// either, so it keeps the values loaded for the ID current at first access.
        /// </summary>
        public InnerSession UserSessionInfo_proOrgStrukt2012
        {
            get
            {
                if (!Session.IsClient) throw new InvalidOperationException("UserSessionInfo_proOrgStrukt2012 lze pouzit pouze na klientu.");
                if (userSessionInfo_proOrgStrukt2012 == null)
                {
                    lock (userSessionInfo_proOrgStrukt2012_locker)
                    {
                        if (userSessionInfo_proOrgStrukt2012 == null)
                        {
                            userSessionInfo_proOrgStrukt2012 = new InnerSession(false, true);
                            userSessionInfo_proOrgStrukt2012.NastavSiNoveSessionID(ID, "UserSessionInfo_proOrgStrukt2012", null, false, false, VyberPodleOrgStrukturaStav.OrganizacniStruktura2012);
                        }
                    }
                }
                return userSessionInfo_proOrgStrukt2012;
            }
        }
        #endregion

        #region NastavSiNoveSessionID
        /// <summary>
        /// Public, so code outside the class can hold it to keep a reload from running
        /// concurrently.
        /// </summary>
        public readonly object NastavSiNoveSessionID_locker = new object();

        /// <param name="newId">Muze byt null nebo Guid.Empty pro bezici sestavy, aby se nenacetlo nikdy nic</param>
        public void NastavSiNoveSessionID(DBGuid newId, string odkud, OnZastupInfoNeed onZastupInfoNeed = null, bool povolStejneSessionId = false, bool generujCacheAPrenactiPravaClientOnly = true, VyberPodleOrgStrukturaStav stav = VyberPodleOrgStrukturaStav.None)
        {
            // Logs every call, including the calls skipped below. The file is odhlasovani.txt on a
            // server and odhlasovani_client.txt on a client.
            Log.LogujOdhlasovaniSID(newId, Enviroment.GetAppPath(), !Session.IsClient ? "odhlasovani.txt" : "odhlasovani_client.txt",
                "NastavSiNoveSessionID {0}: now: {1} | new sessionid: {2} | old sessionid: {3} | CYVETO.MileRio.Enviroment.BezimBezDatabaze: {4} | Enviroment.BezimClientServer {5}", Enviroment.ServerInfo.Now, odkud, newId.IsNull ? "null" : newId.ToString(), ID.IsNull ? "null" : ID.ToString(), Enviroment.BezimBezDatabaze, Enviroment.BezimClientServer);

            // Two cases do nothing unless a reload is pending: the same id without
            // povolStejneSessionId, or a non-null newId equal to CloneGuid. Example: a second call
            // with the current id is ignored unless povolStejneSessionId is true or
            // reload_serverSessionOnly ran first.
            if (ID == newId && (DBBool)!povolStejneSessionId && (DBBool)!needsReload_serverSessionOnly) { }
            else if ((DBBool)!newId.IsNull && newId == cBaseDataCommunication.CloneGuid && (DBBool)!needsReload_serverSessionOnly) { }
            else
            {
                // The flag is cleared before loading, so an exception during the load does not
                // leave it set.
                needsReload_serverSessionOnly = false;
                bool lockTaken = false;
                object lockObj = NastavSiNoveSessionID_locker;
                try
                {
                    // lockTaken lets the outer finally release the monitor only if Enter actually
                    // acquired it.
                    Monitor.Enter(lockObj, ref lockTaken);
                    bool changeId = false;
                    // Counts as a change only when an id was already set and the new one is null
                    // or a different Guid. A first load from a null id is never a change.
                    if (!ID.IsNull)
                        changeId = newId.IsNull || ID.ToGuid() != newId.ToGuid();
                    try
                    {
                        ID = newId;
                        // A null id, no-database mode or test-database mode skip all loading; only
                        // ID is assigned.
                        if (!ID.IsNull && !Enviroment.BezimBezDatabaze && !AvTrace.TestujuAppleDatabazi)
                        {
                            DBString dbName, dbServerName;
                            dbName = (DBString)null;
                            dbServerName = (DBString)null;
                            // GetUserDbInfo fills both names through the ref parameters.
                            Enviroment.ServerInfo.GetUserDbInfo(ID, ref dbServerName, ref dbName);
                            DbName = dbName;
                            DbServerName = dbServerName;
                            AvTrace.WriteToTrace("Begin SetDBGuid v pravech", null, ID.ToString());
                            // Rights gets the new id before the user row is read.
                            if (Rights != null)
                                Rights.SessionId = ID;
                            DataTable dt;
                            // A client goes through the data store with its extra parameters. A
                            // server reads cUserInfo straight through VratTabulkuZSQL.
                            if (Session.IsClient)
                            {
                                CYVETODataCommunication.CYVETODataProviderParameters ps = new CYVETODataCommunication.CYVETODataProviderParameters();
                                if (stav != VyberPodleOrgStrukturaStav.None)
                                    ps.Add("stav", (char)stav);
                                ps.Add("poPrihlaseniPrepnoutDoAktualUcRoku", HlavniTrida.Instance.PoPrihlaseniPrepnoutDoAktualUcRoku);
                                dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUserInfo", sessionId: ID, id: ID.ToString(), where: "C", parameters: ps);
                            }
                            else
                                dt = cBaseDataCommunication.VratTabulkuZSQL(ID.ToString(), "cUserInfo", ID, "B");
                            // The row is fetched before the old user's fields are wiped.
                            // Clear(false, false, false) keeps rights, static stack, login and
                            // alias; ID is then restored because Clear nulls it. Because changeId
                            // is reset first, the finally block will not clear again.
                            if (changeId)
                            {
                                changeId = false;
                                Clear(changeId, changeId, changeId);
                                ID = newId;
                            }
                            // With no row the fields keep their values: null after an id change,
                            // the previous values on a same-id reload.
                            if (dt.Rows.Count > 0)
                            {
                                CUzivatel_id = (DBGuid)dt.Rows[0]["cUzivatel_id"].ToString();
                                CUtvar_id = (DBGuid)dt.Rows[0]["cUtvar_id"].ToString();
                                CStredisko_id = (DBGuid)dt.Rows[0]["cStredisko_id"].ToString();
                                CZamestnanec_id = (DBGuid)dt.Rows[0]["cZamestnanec_id"].ToString();
                                JmenoZamestnance = (DBString)dt.Rows[0]["jmenoZamestnance"].ToString();
                                CisloStrediska = (DBString)dt.Rows[0]["cisloStrediska"].ToString();
                                NazevStrediska = (DBString)dt.Rows[0]["nazevStrediska"].ToString();
                                KodUtvaru = (DBString)dt.Rows[0]["kodUtvaru"].ToString();
                                NazevUtvaru = (DBString)dt.Rows[0]["nazevUtvaru"].ToString();
                                NazevOrganizace = (DBString)dt.Rows[0]["nazevOrganizace"].ToString();
                                UliceUtvaru = (DBString)dt.Rows[0]["uliceUtvaru"].ToString();
                                NazevObceUtvaru = (DBString)dt.Rows[0]["nazevObceUtvaru"].ToString();
                                PSCUtvaru = (DBString)dt.Rows[0]["PSCUtvaru"].ToString();
                                StatUtvaru = (DBString)dt.Rows[0]["statUtvaru"].ToString();
                                ICO = (DBString)dt.Rows[0]["ICO"].ToString();
                                DIC = (DBString)dt.Rows[0]["DIC"].ToString();
                                CUzel_id = (DBGuid)dt.Rows[0]["cUzel_id"].ToString();
                                CisUzlu = (DBString)dt.Rows[0]["cisUzlu"].ToString();
                                CisUzluDb = (DBString)dt.Rows[0]["cisUzluDb"].ToString();
                                UzelDb = (DBInt)dt.Rows[0]["uzelDb"].ToString();
                                HlavniUtvar_id = (DBGuid)dt.Rows[0]["hlavniUtvar_id"].ToString();
                                HlavniStredisko_id = (DBGuid)dt.Rows[0]["hlavniStredisko_id"].ToString();
                                CUcetniRok_id = (DBGuid)dt.Rows[0]["cUcetniRok_id"].ToString();
                                UcetniRok = (DBString)dt.Rows[0]["ucetniRok"].ToString();
                                // Convert.ToBoolean throws InvalidCastException if the column
                                // holds DBNull.
                                IsUcetniRokAktualEqual = Convert.ToBoolean(dt.Rows[0]["isUcetniRokAktualEqual"]);
                                IsUcetniRokAktualOrNew = Convert.ToBoolean(dt.Rows[0]["isUcetniRokAktualOrNew"]);
                                Verze = (DBString)dt.Rows[0]["verze"].ToString();
                                // The login from the row overwrites the LoginName that Clear may
                                // have kept.
                                LoginName = (DBString)dt.Rows[0]["login"].ToString();
                                CUzivatel_id_zastupovany = (DBGuid)dt.Rows[0]["cUzivatel_id_zastup"].ToString();
                                LoginName_zastupovany = (DBString)dt.Rows[0]["login_zastup"].ToString();
                            }
                            //uvolni se
                            dt = null;
                            // Fetched only while null; since Clear nulls ServerID, it is fetched
                            // again after each clear.
                            if (ServerID.IsNull)
                                ServerID = cServerGuid_Proxy.GetCurrentID();
                            // A client switches its accounting year to the year just loaded for
                            // this session.
                            if (Session.IsClient && !CUcetniRok_id.IsNull)
                                cUcetniRokSingl_Proxy.PrepnoutNa(CUcetniRok_id, ID);
                            AvTrace.WriteToTrace("End SetDBGuid v pravech", null, ID.ToString());
                            // zastupInfoNeed has to run before the regeneration, because
                            // PregenerujCacheAPrenactiPravaClientOnly reads the zastupInfo it
                            // sets.
                            if (Session.IsClient || Session.IsWebSestavy)
                            {
                                zastupInfoNeed(onZastupInfoNeed);
                                //generTable, prenastav rights
                                if (generujCacheAPrenactiPravaClientOnly)
                                {
                                    PregenerujCacheAPrenactiPravaClientOnly();
                                }
                            }
                        }
                    }
                    finally
                    {
                        // changeId is still true only if the load threw before the reset above, or
                        // if the load block was skipped. Clear(true, true, true) then resets
                        // everything, including rights, static stack and ID. Example: switching
                        // from a set id to null skips loading and ends fully cleared.
                        if (changeId)
                        {
                            Clear(changeId, changeId, changeId);
                        }
                    }
                    // No-database mode uses the session id as the user id. Test-database mode
                    // looks up the user by a fixed login and sets the id only when exactly one row
                    // matches.
                    if (Enviroment.BezimBezDatabaze)
                        CUzivatel_id = ID;
                    else if (AvTrace.TestujuAppleDatabazi)
                    {
                        DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUzivatel", sessionId: ID, where: "login = 'sswadmin'");
                        if (dt.Rows.Count == 1)
                            CUzivatel_id = (DBGuid)dt.Rows[0]["id"].ToString();
                    }
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(lockObj);
                }
            }
        }
        #endregion

        #region PregenerujCacheAPrenactiPravaClientOnly

        /// <summary>
        /// Needs zastupInfo set by zastupInfoNeed since the last Clear, because its fields are read
        /// directly. Outside client and web-report sessions it throws. Rights.Load runs even when
        /// the cache step is skipped.
        /// </summary>
        public void PregenerujCacheAPrenactiPravaClientOnly()
        {
            if (!ID.IsNull && !Enviroment.BezimBezDatabaze && !AvTrace.TestujuAppleDatabazi)
            {
                if (!Session.IsClient && !Session.IsWebSestavy) throw new Exception("Spatne pouziti PregenerujCacheAPrenactiPravaClientOnly na serveru.");

                InnerSession.TypZastupu zastup;
                DBGuid cUzivatel_id_zastupovany;
                string ldapRoles;
                bool trusted;

                zastup = zastupInfo.Zastup;
                cUzivatel_id_zastupovany = zastupInfo.CUzivatel_id_zastupovany;
                ldapRoles = zastupInfo.LdapRoles;
                trusted = zastupInfo.Trusted;

                // Passes the substitution values from zastupInfo, not the session properties, so
                // the rights cache is built from whatever the callback returned.
                GenerateCacheClientOnly(zastup, cUzivatel_id_zastupovany, ldapRoles, trusted, CUzivatel_id.ToString(), ID);
            }
            if (Rights != null)
                Rights.Load(CUzivatel_id);
        }
        #endregion

        #region cache

        #region CUzivatel_id_zastupovany_cachedUntilId...

        /// <summary>
        /// Value returned by OnZastupInfoNeed. LdapRoles and Trusted have public setters so the
        /// callback can fill them; zastupInfoNeed then copies both into the session.
        /// </summary>
        public class ZastupInfo
        {
            public ZastupInfo(DBGuid cUzivatel_id_zastupovany, DBGuid cFunkcniMisto_id_zastupovany, TypZastupu zastup)
            {
                CUzivatel_id_zastupovany = cUzivatel_id_zastupovany;
                CFunkcniMisto_id_zastupovany = cFunkcniMisto_id_zastupovany;
                Zastup = zastup;

            }
            public DBGuid CUzivatel_id_zastupovany { get; private set; }
            public DBGuid CFunkcniMisto_id_zastupovany { get; private set; }
            public TypZastupu Zastup { get; private set; }
            public string LdapRoles { get; set; }
            public bool Trusted { get; set; }

        }

        ZastupInfo zastupInfo = null;

        /// <summary>
        /// Called as (this, true) when substitutes exist for today and as (null, false) when none
        /// do. It must return a non-null ZastupInfo, because the result is dereferenced straight
        /// away.
        /// </summary>
        public delegate ZastupInfo OnZastupInfoNeed(InnerSession sender, bool jeKohoZastupovat);

        /// <summary>
        /// Reads today's substitute rows for the current employee. With rows, it takes the callback
        /// result, or a None record if there is no callback. Without rows, it clears the
        /// substitution fields.
        /// </summary>
        void zastupInfoNeed(OnZastupInfoNeed onZastupInfoNeed)
        {
            CYVETODataCommunication.CYVETODataProviderParameters ps = new CYVETODataCommunication.CYVETODataProviderParameters();
            ps.Add("pouzeDnes", true);
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cZamestnanecZastupce", ID, null, CZamestnanec_id.ToString(), ps);

            if (dt.Rows.Count > 0)
            {
                if (onZastupInfoNeed != null)
                {
                    zastupInfo = onZastupInfoNeed(this, true);
                    // Only the callback result updates CUzivatel_id_zastupovany; without a
                    // callback the previous value stays.
                    CUzivatel_id_zastupovany = zastupInfo.CUzivatel_id_zastupovany;
                }
                else
                    zastupInfo = new ZastupInfo(null, null, TypZastupu.None);
                Zastup = zastupInfo.Zastup;

                if (Zastup == TypZastupu.SpecificUser)
                {
                    DataView dv = new DataView(dt);
                    dv.Sort = "cUzivatel_id";

                    // DataView.Find returns -1 when the chosen user is not among the rows, and
                    // indexing with -1 throws. The callback must therefore pick one of the listed
                    // users.
                    DataRowView dr = dv[dv.Find(CUzivatel_id_zastupovany)];

                    LoginName_zastupovany = (DBString)dr["login"].ToString();
                    // Parts are joined with single spaces even when empty. Example: empty titles
                    // with jmeno "A" and prijmeni "B" give " A B ".
                    JmenoZamestnance_zastupovany = (DBString)(dr["titulPred"].ToString() + " " + dr["jmeno"].ToString() + " " + dr["prijmeni"].ToString() + " " + dr["titulZa"].ToString());
                }

                // Sends the selected function-place id to the data store only when the callback
                // supplied one.
                if (!zastupInfo.CFunkcniMisto_id_zastupovany.IsNull)
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cSSParamClientOnlyIdFmKlienta_update", ID, CZamestnanec_id.ToString(),
                        null, new CYVETODataCommunication.CYVETODataProviderParameters("idFmKlienta", zastupInfo.CFunkcniMisto_id_zastupovany));
            }
            else
            {
                CUzivatel_id_zastupovany = (DBGuid)null;
                LoginName_zastupovany = (DBString)null;
                Zastup = TypZastupu.None;
                JmenoZamestnance_zastupovany = (DBString)null;
                if (onZastupInfoNeed != null)
                    zastupInfo = onZastupInfoNeed(null, false);
                else
                    zastupInfo = new ZastupInfo(null, null, TypZastupu.None);
            }

            // Both branches end here, so LdapRoles and Trusted always mirror the latest
            // zastupInfo.
            LdapRoles = zastupInfo.LdapRoles;
            Trusted = zastupInfo.Trusted;
        }
        #endregion
        #region GenerateCacheClientOnly

        /// <summary>
        /// Static, so it can run without a session instance. Each call sends ldapRoles and trusted;
        /// Mixed adds a flag and SpecificUser adds the substituted user id. The request then runs
        /// for the given user id under session _sId.
        /// </summary>
        public static void GenerateCacheClientOnly(TypZastupu zastup, DBGuid cUzivatel_id_zastup, string ldapRoles, bool trusted, string cUzivatel_id, DBGuid _sId)
        {
            CYVETODataCommunication.CYVETODataProviderParameters ps = new CYVETODataCommunication.CYVETODataProviderParameters();

            ps.Add("ldapRoles", ldapRoles);
            ps.Add("trusted", trusted);

            if (zastup == TypZastupu.Mixed)
                ps.Add("zastupMixed", true);

            if (zastup == TypZastupu.SpecificUser)
                ps.Add("cUzivatel_id_zastup", cUzivatel_id_zastup.ToString());

            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cProcessCacheUChange", _sId, cUzivatel_id, null, ps);
        }
        #endregion

        #endregion
    }
}
