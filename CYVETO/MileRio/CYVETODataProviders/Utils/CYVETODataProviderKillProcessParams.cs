/*
 * Carries the options of a request to end database processes: a session id, an optional object
 * name and executor, and flags that widen the scope. By the property comments, KillOnlyObjecName
 * and AllForSessionId apply together with a session id, while AllForAllSessionIds ignores it.
 * Every field is null or false until a caller sets it.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderKillProcessParams
    {
        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
        private DBGuid sessionId = null;
        string killOnlyObjecName = null;
        /// <summary>
        /// Only for sessionId
        /// </summary>
        public string KillOnlyObjecName
        {
            get { return killOnlyObjecName; }
            set { killOnlyObjecName = value; }
        }
        public string Executor
        {
            get { return executor; }
            set { executor = value; }
        }
        string executor = null;
        
        bool allForSessionId = false;
        /// <summary>
        /// Only for sessionId
        /// </summary>
        public bool AllForSessionId
        {
            get { return allForSessionId; }
            set { allForSessionId = value; }
        }

        
        bool allForAllSessionIds = false;
        /// <summary>
        /// Ignores the sessionId parameter
        /// </summary>
        public bool AllForAllSessionIds
        {
            get { return allForAllSessionIds; }
            set { allForAllSessionIds = value; }
        }
    }
}
