/*
 * Describes the database of a session: server name, database name and two flags. The constructor
 * sets all four values, and the private setters keep them fixed afterwards.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>The database a session works with, as the client may see it.</summary>
    [Serializable]
    public class SessionConnectPublicInfo
    {
        /// <summary>
        /// Values are stored exactly as given; neither name is checked for null or empty.
        /// </summary>
        public SessionConnectPublicInfo(string dbServerName, string dbName, bool stateServer, bool useSettingsForNonLoggedUsers)
        {
            DBServerName = dbServerName;
            DBName = dbName;
            StateServer = stateServer;
            UseSettingsForNonLoggedUsers = useSettingsForNonLoggedUsers;
        }

        public string DBServerName { get; private set; }
        public string DBName { get; private set; }
        public bool StateServer { get; private set; }
        public bool UseSettingsForNonLoggedUsers { get; private set; }
    }
}
