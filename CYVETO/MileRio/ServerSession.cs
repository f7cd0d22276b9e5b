using System;
using CYVETO.MileRio;
using System.Threading;
using System.Collections.Generic;
namespace CYVETO.MileRio {
    /// <summary>
    /// Servcer side session.
    /// Pouziti: nemusi se predavat SessionId pri callbackech na server. Info o sesion je dohledavano z cache.
    /// </summary>
    public sealed class ServerSession {

        #region Statické proměnné
        /// <summary>
        /// One lock guards dicUsersSessionInfoCollection. Every access to the dictionary must hold
        /// it: read lock for lookups, write lock for inserts and removals.
        /// </summary>
        private static ReaderWriterLockSlim dicUsersSessionInfoCollection_rw_locker = new ReaderWriterLockSlim();
        private static Dictionary<Guid, InnerSession> dicUsersSessionInfoCollection = new Dictionary<Guid, InnerSession>();

        /// <summary>
        /// Při implementaci nového uzlu, který nemá klasickou organizační strukturu (tedy útvary, střediska, uživatele), je nutné vytvořit novou definici organizace odděděnou od IDefiniceOrganizace a uzlu (a číslu uzlu) ODKAZOVAT NA NI v Uzel a CisUzlu v Renedet.
        /// 
        /// Přidat zde nový uzel (uzel, cUzliCislo a Type) + na základě cUzliCislo je potřeba nastavit systémový WFConst.CisloUzluDesetinne_5 !!!
        /// </summary>
        private static Dictionary<UzelCisloUzlu, Type> definiceOrganizaci = new Dictionary<UzelCisloUzlu, Type>() {
            { new UzelCisloUzlu() {Uzel = 999}, typeof(DefiniceOrganizace999Mivezo) }
        };
        #endregion
        #region private struct UzelCisloUzlu
        /// <summary>
        /// Used as a dictionary key through the default value-type equality, so two keys match only
        /// when both Uzel and CisloUzlu are equal. A key built without CisloUzlu leaves it null and
        /// matches only entries that also leave it null.
        /// </summary>
        private struct UzelCisloUzlu {
            #region public int Uzel
            public int Uzel;
            #endregion
            #region public string CisloUzlu
            public string CisloUzlu;
            #endregion
        }
        #endregion

        private static void zkontrolujOpravnenost() {
        }
        /// <summary>
        /// Vrati informaci o sezeni na zaklade jeho guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private static InnerSession getInfo(DBGuid sessionId) {
            // getInfo is server-only. The client keeps its single session in Session.Current, so
            // it has no cache.
            if (Session.IsClient) {
                throw new Exception("Spatne pouziti ServerSession.getInfo na klientu.");
            }
            zkontrolujOpravnenost();
            InnerSession retVal = null;
            // For the CloneGuid id nothing is looked up or cached, so null is returned. Callers
            // that pass throwExIfIsNull as true then get an exception instead.
            if (cBaseDataCommunication.CloneGuid != sessionId) {
                Guid sId = sessionId.ToGuid();
                try {
                    // The read lock lets many lookups run at once. ContainsKey and the indexer are
                    // done under one lock so the entry cannot be removed between the two calls.
                    dicUsersSessionInfoCollection_rw_locker.EnterReadLock();
                    if (dicUsersSessionInfoCollection.ContainsKey(sId))
                        retVal = dicUsersSessionInfoCollection[sId];
                } finally {
                    dicUsersSessionInfoCollection_rw_locker.ExitReadLock();
                }
                // A cached entry flagged by Reload is refreshed here, on its next read, and not
                // when Reload is called. The refresh runs outside the lock on the same shared
                // instance.
                if (retVal != null) {
                    if (retVal.needsReload_serverSessionOnly) {
                        retVal.NastavSiNoveSessionID(sessionId, "CYVETO.MileRio.ServerSession.getInfo reload", null, false, false, VyberPodleOrgStrukturaStav.None);
                    }
                } else {
                    // The new session is loaded before the write lock is taken, so a slow load
                    // does not block readers. The cost is that two threads missing the same id may
                    // both load it.
                    InnerSession novaUserSessionInfo = new InnerSession(false, false);
                    novaUserSessionInfo.NastavSiNoveSessionID(sessionId, "CYVETO.MileRio.ServerSession.getInfo", null, false, false, VyberPodleOrgStrukturaStav.None);
                    try {
                        dicUsersSessionInfoCollection_rw_locker.EnterWriteLock();
                        // The key is checked again under the write lock. If another thread stored
                        // its instance first, that instance is returned and this one is discarded,
                        // so every caller of one id shares a single object.
                        if (dicUsersSessionInfoCollection.ContainsKey(sId)) retVal = dicUsersSessionInfoCollection[sId];
                        if (retVal == null) {
                            retVal = novaUserSessionInfo;
                            dicUsersSessionInfoCollection[sId] = retVal;
                        }
                    } finally {
                        dicUsersSessionInfoCollection_rw_locker.ExitWriteLock();
                    }
                }
            }
            return retVal;
        }
        #region public static InnerSession GetUserSessionInfo(DBGuid sessionId, bool throwExIfIsNull = true, string errorMessageIfRequired = null)
        /// <summary>
        /// On a client this always returns Session.Current and ignores sessionId; only on the
        /// server is the id looked up in the cache. With throwExIfIsNull left true, a null result
        /// throws, using errorMessageIfRequired if one is given or a generic message otherwise.
        /// </summary>
        public static InnerSession GetUserSessionInfo(DBGuid sessionId, bool throwExIfIsNull = true, string errorMessageIfRequired = null) {
            InnerSession userSessionInfo = null;
            if (Session.IsClient)
                userSessionInfo = Session.Current;
            else
                userSessionInfo = getInfo(sessionId);
            if (throwExIfIsNull && userSessionInfo == null)
                throw new Exception(errorMessageIfRequired ?? "Nepodařily se zjistit informace o přihlášeném uživateli.");
            return userSessionInfo;
        }
        #endregion
        #region public static void Delete(DBGuid sessionId)
        public static void Delete(DBGuid sessionId) {
            // The outer catch logs any failure and never lets it reach the caller. Deleting an
            // unknown id does nothing.
            try {
                try {
                    dicUsersSessionInfoCollection_rw_locker.EnterWriteLock();
                    if (dicUsersSessionInfoCollection.ContainsKey(sessionId.ToGuid())) dicUsersSessionInfoCollection.Remove(sessionId.ToGuid());
                } finally {
                    dicUsersSessionInfoCollection_rw_locker.ExitWriteLock();
                }
            } catch (Exception ex) {
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
        }
        #endregion
        #region public static void Reload(DBGuid sessionId)
        /// <summary>
        /// Označi standardní objekt na server sessionu InnerSession pro reload ze serverové databáze.
        /// </summary>
        /// <param name="sessionId"></param>
        public static void Reload(DBGuid sessionId) {
            // The entry is only flagged for reload; the data is reloaded on the next getInfo for
            // that id. An unknown id is ignored, and any exception is logged and swallowed.
            try {
                try {
                    dicUsersSessionInfoCollection_rw_locker.EnterReadLock();
                    if (dicUsersSessionInfoCollection.ContainsKey(sessionId.ToGuid())) dicUsersSessionInfoCollection[sessionId.ToGuid()].reload_serverSessionOnly();
                } finally {
                    dicUsersSessionInfoCollection_rw_locker.ExitReadLock();
                }
            } catch (Exception ex) {
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
        }
        #endregion
        /// <summary>
        /// Vrati ID uzivatele session s danym guid.
        /// Property zustala pouze kvuli kompatibilite se stubem, vsade kolem se to ale da prejmenovat
        /// (nevim proc na CYVETOWin mela session userID a ne ID, mozna se zmenilo nazev session...)
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetUserID(DBGuid sessionId, bool throwExIfIsNull = false) {
            DBGuid retVal = null;
            // The same throwExIfIsNull flag controls both a missing session and a null user id.
            // With it false, a missing session gives a null result instead of an exception.
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, throwExIfIsNull, "Nepodařilo se zjistit ID přihlášeného uživatele.");
            if (userSessionInfo != null) retVal = userSessionInfo.CUzivatel_id;
            // This check runs only when throwExIfIsNull is true. In that case a missing session
            // has already thrown inside GetUserSessionInfo, so only a null user id on an existing
            // session reaches this line.
            if (throwExIfIsNull && retVal.IsNull) throw new Exception("Nepodařilo se zjistit ID přihlášeného uživatele.");
            return retVal;
        }

        public static DBString GetUserLoginName(DBGuid sessionId, bool throwExIfIsNull = false) {
            DBString retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, throwExIfIsNull, "Nepodařilo se zjistit ID uživatele zastupovaného přihlášeným uživatelem.");
            if (userSessionInfo != null) retVal = userSessionInfo.LoginName;
            if (throwExIfIsNull && retVal.IsNull) throw new Exception("Nepodařilo se zjistit ID uživatele zastupovaného přihlášeným uživatelem.");
            return retVal;
        }

        public static DBGuid GetUserIDZastupovany(DBGuid sessionId, bool throwExIfIsNull = false) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, throwExIfIsNull, "Nepodařilo se zjistit ID uživatele zastupovaného přihlášeným uživatelem.");
            if (userSessionInfo != null) retVal = userSessionInfo.CUzivatel_id_zastupovany;
            if (throwExIfIsNull && retVal.IsNull) throw new Exception("Nepodařilo se zjistit ID uživatele zastupovaného přihlášeným uživatelem.");
            return retVal;
        }

        public static DBString GetUserLoginNameZastupovany(DBGuid sessionId, bool throwExIfIsNull = false) {
            DBString retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, throwExIfIsNull, "Nepodařilo se zjistit uživatelské jméno uživatele zastupovaného přihlášeným uživatelem.");
            if (userSessionInfo != null) retVal = userSessionInfo.LoginName_zastupovany;
            if (throwExIfIsNull && retVal.IsNull) throw new Exception("Nepodařilo se zjistit uživatelské jméno uživatele zastupovaného přihlášeným uživatelem.");
            return retVal;
        }

        /// <summary>
        /// Vrati ID strediska uzivatele session s danym guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetUserStrediskoID(DBGuid sessionId, bool throwExIfIsNull = false) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, throwExIfIsNull, "Nepodařilo se zjistit středisko přihlášeného uživatele.");
            if (userSessionInfo != null) retVal = userSessionInfo.CStredisko_id;
            if (throwExIfIsNull && retVal.IsNull) throw new Exception("Nepodařilo se zjistit středisko přihlášeného uživatele.");
            return retVal;
        }
        /// <summary>
        /// Vrati utvar uzivatele session s danym guid. Pokud pri volani nedojde k vyjimce uvrazi pro prazdneho nebo non existing uzivatele prazdny DBGuid
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetUserUtvarID(DBGuid sessionId) {
            DBGuid retVal = null;
            // These getters never throw for a missing session. They return null when no session is
            // found, so callers must check for null themselves.
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CUtvar_id;
            return retVal;
        }
        /// <summary>
        /// Vrati cislo strediska uzivatele session s danym guid. Pokud pri volani nedojde k vyjimce uvrazi pro prazdneho nebo non existing uzivatele null
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBString GetUserStrediskoCislo(DBGuid sessionId) {
            DBString retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CisloStrediska;
            return retVal;
        }
        /// <summary>
        /// Vrati ID uzlu uzivatele session s danym guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetUzelID(DBGuid sessionId) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CUzel_id;
            return retVal;
        }

        /// <summary>
        /// Vrati cislo uzlu uzivatele session s danym guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBString GetCisUzlu(DBGuid sessionId) {
            DBString retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CisUzlu;
            return retVal;
        }

        /// <summary>
        /// Vrati cislo uzlu DB uzivatele session s danym guid. 
        /// Pokud uzivatel nemuze mit DBuzel (napr. Administr.) je rocislouzlu nastavena na null. 
        /// Pokud pri volani metody dojde k vyjimce, je take null
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBString GetCisUzluDb(DBGuid sessionId) {
            DBString retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CisUzluDb;
            return retVal;
        }

        /// <summary>
        /// Vrati uzel uzivatele session s danym guid. Pokud
        /// - pri volani dojde k vyjimce uzel bude null
        /// - uzivatel nemuze mit DB uzel uzel bude 0. 
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBInt GetUzelDb(DBGuid sessionId) {
            DBInt retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.UzelDb;
            return retVal;
        }

        /// <summary>
        /// Vrati ID strediska uzivatele session s danym guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetHlavniStredisko_id(DBGuid sessionId) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.HlavniStredisko_id;
            return retVal;
        }
        /// <summary>
        /// Vrati ID aktualniho UcetnihoRoku uzivatele session s danym guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetUcetniRok_id(DBGuid sessionId) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CUcetniRok_id;
            return retVal;
        }
        /// <summary>
        /// Vrati aktualni UcetnihoRoku uzivatele session s danym guid.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBString GetUcetniRok(DBGuid sessionId) {
            DBString retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.UcetniRok;
            return retVal;
        }
        /// <summary>
        /// Nepovinna vlastnost zamestanec uzivatele. 
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetCZamestnanec_id(DBGuid sessionId) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.CZamestnanec_id;
            return retVal;
        }

        /// <summary>
        /// Nepovinna vlastnost organizacni struktura uzivatele. 
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static DBGuid GetCOrganizacniStruktura_id(DBGuid sessionId) {
            DBGuid retVal = null;
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, false);
            if (userSessionInfo != null) retVal = userSessionInfo.COrganizacniStruktura_id;
            return retVal;
        }

        /// <summary>
        /// Vraci definici organizace (útvaru) uživatele. IDefiniceOrganizace.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static IDefiniceOrganizace GetDefiniceOrganizace(DBGuid sessionId) {
            // The session must exist here: a missing one throws before UzelDb is read. A null uzel
            // or node number also throws instead of falling back to the base definition.
            InnerSession userSessionInfo = GetUserSessionInfo(sessionId, true);
            DBInt uzelDb = userSessionInfo.UzelDb;
            DBString cisUzluDb = userSessionInfo.CisUzluDb;

            if (uzelDb.IsNull || cisUzluDb.IsNull) {
                throw new Exception("Nepodařilo se zjistit uzel kořenového útvaru.");
            }

            Type odkaz;
            // The lookup tries the most specific key first: the exact uzel plus cisUzluDb pair.
            // Then it tries an entry for the uzel alone, whose CisloUzlu is null. Finally it uses
            // DefiniceOrganizaceBase. For example, UzelDb 999 with any CisUzluDb falls back to the
            // registered 999 entry unless an exact pair for it is added.
            if (!definiceOrganizaci.TryGetValue(new UzelCisloUzlu() { Uzel = uzelDb.ToInt32(), CisloUzlu = cisUzluDb.ToString() }, out odkaz)) {
                if (!definiceOrganizaci.TryGetValue(new UzelCisloUzlu() { Uzel = uzelDb.ToInt32() }, out odkaz)) {
                    odkaz = typeof(DefiniceOrganizaceBase);
                }
            }
            // Every registered type must have a public parameterless constructor and implement
            // IDefiniceOrganizace. A fresh instance is created on each call and nothing is cached.
            IDefiniceOrganizace retVal = (IDefiniceOrganizace)odkaz.GetConstructor(new Type[] { }).Invoke(new object[] { });
            return retVal;
        }

    }
}
