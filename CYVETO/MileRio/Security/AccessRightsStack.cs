/*
 * Caches AccessRights objects per session and object id in a two-level dictionary, where each
 * level has its own ReaderWriterLockSlim, and can record which object ids a session asked for.
 * GetRights and ReloadRights both go through getRights. getRights gets or creates the session's
 * inner dictionary via get_accessRights_SessionId, then reads or inserts the object's entry, and
 * finally calls AddAccessTolog. StartLogging and StopLogging maintain the set of logged sessions,
 * while GetLog and RemoveAccessFromlog read and discard the recorded entries. RemoveAccessRights
 * drops everything or one session; the per-session overload then also calls removeStuffy, which
 * prunes entries last used over two hours ago.
 */
using System;
using System.Collections.Generic;
using CYVETO.Sys; using CYVETO.MileRio;
using System.Linq;
using System.Threading;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// pracuje seznamem přístupových práv.
    /// </summary>
    public sealed class AccessRightsStack
    {
        /// <summary>
        /// Pairs one session's objectId-to-AccessRights dictionary with its own lock, so work on
        /// one session's rights does not block other sessions; anything touching
        /// DicAccessRights_SessionId should hold Locker.
        /// </summary>
        class DictionaryAccessRightsReaderWriterLockSlim
        {
            public DictionaryAccessRightsReaderWriterLockSlim()
            {
                DicAccessRights_SessionId = new Dictionary<string, AccessRights>();
                Locker = new ReaderWriterLockSlim();
            }
            public Dictionary<string, AccessRights> DicAccessRights_SessionId { get; private set; }
            public ReaderWriterLockSlim Locker { get; private set; }
        }
        /// <summary>
        /// Guards only the outer dicAccessRights map (adding, finding and removing sessions), not
        /// the inner per-session dictionaries.
        /// </summary>
        private static ReaderWriterLockSlim dicAccessRights_rw_locker = new ReaderWriterLockSlim();
        /// <summary>
        /// Keyed by session Guid; entries are created on demand by get_accessRights_SessionId and
        /// removed by RemoveAccessRights.
        /// </summary>
        private static Dictionary<Guid, DictionaryAccessRightsReaderWriterLockSlim> dicAccessRights = new Dictionary<Guid, DictionaryAccessRightsReaderWriterLockSlim>();
        /// <summary>
        /// One record per getRights call for a logged session; repeated accesses to the same object
        /// add duplicate records, which GetLog collapses.
        /// </summary>
        internal class AccessLog
        {
            public DBGuid SessionId { get; private set; }
            public string ObjectId { get; private set; }
            public AccessLog(DBGuid sessionId, string objectId)
            {
                this.SessionId = sessionId;
                this.ObjectId = objectId;
            }
        }
        /// <summary>
        /// Every access locks on this list itself; RemoveAccessRights() empties it but never
        /// replaces it, so the lock object stays the same.
        /// </summary>
        private static List<AccessLog> accessLogs = new List<AccessLog>();
        /// <summary>
        /// Null means no session is being logged; StopLogging resets it to null when the last
        /// session is removed, so every reader checks for null first.
        /// </summary>
        private static List<Guid> accessLoging = null;
        
        /// <summary>
        /// Zahájí logování přístupů.
        /// </summary>
        /// <param name="sessionId"></param>
        public static void StartLogging(DBGuid sessionId)
        {
            // A null session is ignored, and the Contains check keeps each Guid in the list at
            // most once, so a single StopLogging ends logging however many times it was started.
            if (!sessionId.IsNull)
                if (accessLoging == null || !accessLoging.Contains(sessionId.ToGuid()))
                {
                    if (accessLoging == null)
                        accessLoging = new List<Guid>();
                    accessLoging.Add(sessionId.ToGuid());
                }
        }
        /// <summary>
        /// Zastaví logování
        /// </summary>
        /// <param name="sessionId"></param>
        public static void StopLogging(DBGuid sessionId)
        {
            // Removing the last logged session sets the list back to null, restoring the
            // no-logging state that Logging and AddAccessTolog test for.
            if (!sessionId.IsNull)
                if (accessLoging != null)
                {
                    if (accessLoging.Contains(sessionId.ToGuid()))
                        accessLoging.Remove(sessionId.ToGuid());
                    if (accessLoging.Count == 0)
                        accessLoging = null;
                }
        }



        /// <summary>
        /// Přidá a ponechá přístup.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="objectId"></param>
        public static void AddAccessTolog(Guid sessionId, string objectId)
        {
            // Records only when logging was started for this session; otherwise the call does
            // nothing.
            if (accessLoging!=null && accessLoging.Contains(sessionId))
            {
                AccessLog access = new AccessLog(sessionId, objectId);
                lock (accessLogs)
                    accessLogs.Add(access);
            }
        }
        /// <summary>
        /// Zjistit, jestli se loguje
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static bool Logging(DBGuid sessionId)
        {
            return !sessionId.IsNull && accessLoging!=null && accessLoging.Contains(sessionId.ToGuid());
        }
        /// <summary>
        /// Vráti vyskalaná práva v dané session
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static List<string> GetLog(DBGuid sessionId)
        {
            // Returns null for a null session, otherwise the distinct object ids in order of first
            // occurrence; for example, records A, B, A give [A, B], and a session with no records
            // gives an empty list.
            if (!sessionId.IsNull && accessLogs != null)
            {
                lock (accessLogs)
                    return accessLogs.Where(w => w.SessionId.ToGuid() == sessionId.ToGuid()).Select(s => s.ObjectId).Distinct().ToList();
            }
            else return null;
        }
        /// <summary>
        /// Vynuluje log
        /// </summary>
        /// <param name="sessionId"></param>
        public static void RemoveAccessFromlog(DBGuid sessionId)
        {
            // Removes only this session's records; logging for the session stays on until
            // StopLogging.
            if (!sessionId.IsNull)
                if (accessLogs != null)
                    lock (accessLogs)
                        accessLogs.RemoveAll(r => r.SessionId.ToGuid() == sessionId.ToGuid());
        }

        /// <summary>
        /// Získá (a případně i založí) práva pro objekt a dané sezení.
        /// </summary>
        /// <param name="sessionId">Id Sesmení</param>
        /// <param name="objectId">Prava k teře objektu se týkají.</param>
        /// <returns></returns>
        public static AccessRights GetRights(DBGuid sessionId, string objectId)
        {
            if (sessionId.IsNull)
                return null;

            bool reloadForce = false;

            // reloadForce false lets getRights return the cached entry when one exists.
            return getRights(sessionId.ToGuid(), objectId, reloadForce);
        }
        /// <summary>
        /// Získá (nacte z databaze) práva pro objekt a dané sezení.
        /// </summary>
        /// <param name="sessionId">Id Sesmení</param>
        /// <param name="objectId">Prava k teře objektu se týkají.</param>
        public static AccessRights ReloadRights(DBGuid sessionId, string objectId)
        {
            if (sessionId.IsNull)
                return null;

            // reloadForce true makes getRights skip both cache lookups, so a newly constructed
            // AccessRights always replaces the cached one.
            bool reloadForce = true;
            return getRights(sessionId.ToGuid(), objectId, reloadForce);
        }
        /// <summary>
        /// Shared by GetRights and ReloadRights; when reloadForce is set, the cached entry is
        /// replaced by a newly built one.
        /// </summary>
        private static AccessRights getRights(Guid sessionId, string objectId, bool reloadForce)
        {
            if (sessionId == Guid.Empty) return null;
            
            DictionaryAccessRightsReaderWriterLockSlim accessRights_SessionId;
            AccessRights accessRights;
            // createIfNone is true, so a dictionary is returned for the session even if this is
            // its first request.
            accessRights_SessionId = get_accessRights_SessionId(sessionId, true);

            accessRights = null;
                    try
                    {
                        // Fast path: a cached hit needs only the shared read lock.
                        accessRights_SessionId.Locker.EnterReadLock();
                         if (!reloadForce && accessRights_SessionId.DicAccessRights_SessionId.ContainsKey(objectId))
                            accessRights = accessRights_SessionId.DicAccessRights_SessionId[objectId];
                    }
                    finally
                    {
                        accessRights_SessionId.Locker.ExitReadLock();
                         }

                    // Refreshing LastUse on a hit keeps the entry from being selected by
                    // removeStuffy's two-hour check.
                    if (accessRights != null)
                        accessRights.UpdateLastUse();
                    else
                    {
                        // Built before taking the write lock so the constructor runs without
                        // blocking other threads in this session; it is discarded if another
                        // thread inserted an entry meanwhile.
                        AccessRights tmp = new AccessRights("Object", sessionId,  objectId );
                         try
                        {
                            accessRights_SessionId.Locker.EnterWriteLock();
                            // Re-check under the write lock: another thread may have added the
                            // entry between releasing the read lock and acquiring the write lock,
                            // and then that instance is returned instead of tmp.
                            if (!reloadForce && accessRights_SessionId.DicAccessRights_SessionId.ContainsKey(objectId))
                                accessRights = accessRights_SessionId.DicAccessRights_SessionId[objectId];
                            if(accessRights==null)
                            {
                                accessRights = tmp;
                                accessRights_SessionId.DicAccessRights_SessionId[objectId] = accessRights;
                            }
                        }
                        finally
                        {
                            accessRights_SessionId.Locker.ExitWriteLock();
                        }
                    }
                    // Both cache hits and new entries are logged, so GetLog reflects every
                    // request, not only first loads.
                    AddAccessTolog(sessionId, objectId);
                    return accessRights;
        }

        /// <summary>
        /// Read lock for the common lookup; if the session is absent, a candidate is created and
        /// re-checked under the write lock, so concurrent first callers for one session all receive
        /// the same instance.
        /// </summary>
        private static DictionaryAccessRightsReaderWriterLockSlim get_accessRights_SessionId(Guid sessionId, bool createIfNone)
        {
            DictionaryAccessRightsReaderWriterLockSlim accessRights_SessionId = null;
             try
            {
                dicAccessRights_rw_locker.EnterReadLock();
                if (dicAccessRights.ContainsKey(sessionId))
                    accessRights_SessionId = dicAccessRights[sessionId];
            }
            finally
            {
                dicAccessRights_rw_locker.ExitReadLock();
            }
             if (accessRights_SessionId == null)
             {
                 accessRights_SessionId = new DictionaryAccessRightsReaderWriterLockSlim();
                try
                {
                    dicAccessRights_rw_locker.EnterWriteLock();
                    // Another thread may have added the session after the read lock was released;
                    // its instance wins and the local candidate is dropped.
                    if (dicAccessRights.ContainsKey(sessionId))
                        accessRights_SessionId = dicAccessRights[sessionId];
                    else
                        dicAccessRights.Add(sessionId, accessRights_SessionId);
                }
                finally
                {
                    dicAccessRights_rw_locker.ExitWriteLock();
                }
             }
             return accessRights_SessionId;

        }

        /// <summary>
        /// Vyprazdni seznam přístupových práv.
        /// </summary>
        public static void RemoveAccessRights()
        {
            
             try
             {
                 // Clears all sessions, all log records and the logging list while holding the
                 // outer write lock; the accessLogs lock is taken inside it.
                 dicAccessRights_rw_locker.EnterWriteLock();
                 dicAccessRights.Clear();
                 lock (accessLogs)
                     accessLogs.Clear();
                 accessLoging = null;
             }
             finally
             {
                 dicAccessRights_rw_locker.ExitWriteLock();
             }
        }
        /// <summary>
        /// Vynuluje práva pro danou session.
        /// </summary>
        /// <param name="sessionId"></param>
        public static void RemoveAccessRights(DBGuid sessionId)
        {
            if (!sessionId.IsNull)
            {
                Guid guid = sessionId.ToGuid();
                // Pre-check skips the write lock when the session has no cached rights; the check
                // is repeated under the lock before removing.
                if (dicAccessRights.ContainsKey(guid))
                {
                    try
                    {
                        dicAccessRights_rw_locker.EnterWriteLock();

                        if (dicAccessRights.ContainsKey(guid))
                            dicAccessRights.Remove(guid);
                    }
                    finally
                    {
                        dicAccessRights_rw_locker.ExitWriteLock();
                    }
                }
                // Log records and logging state are cleared even when the session had no cached
                // rights.
                RemoveAccessFromlog(sessionId);
                StopLogging(sessionId);

            }
            // Runs even for a null sessionId, so each call prunes stale entries in all remaining
            // sessions.
            removeStuffy();
        }


        /// <summary>
        /// The outer read lock suffices because only inner dictionaries change here; each inner one
        /// is write-locked while it is pruned.
        /// </summary>
        private static void removeStuffy()
        {

            try
            {
                dicAccessRights_rw_locker.EnterReadLock();
                foreach (DictionaryAccessRightsReaderWriterLockSlim v in dicAccessRights.Values)
                {
                    try
                    {
                        v.Locker.EnterWriteLock();
                        // Selects entries whose LastUse is more than two hours old, e.g. LastUse
                        // 10:00 is selected at 12:01 but kept at 11:59; ToList materializes them
                        // before any removal from the dictionary being enumerated.
                        List<AccessRights> toDel = v.DicAccessRights_SessionId.Values.Where(w => DateTime.Compare(DateTime.Now, w.LastUse.AddHours(2)) > 0).ToList<AccessRights>();
                        if (toDel != null && toDel.Count > 0)
                            toDel.ForEach(f => v.DicAccessRights_SessionId.Remove(f.AccessedObjectGuid));
                    }
                    finally
                    {
                        v.Locker.ExitWriteLock();
                    }
                }
            }
            finally
            {
                dicAccessRights_rw_locker.ExitReadLock();
            }



        }
    }
}
