using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>What the server keeps for a session: its database and the SQL text of its last failed request.</summary>
    [Serializable]
    public class SessionConnectInfoContainer
    {
        public SessionConnectInfoContainer(SessionConnectPublicInfo sessionConnectInfoObject)
        {
            SessionConnectInfoObject = sessionConnectInfoObject;
        }

        public SessionConnectPublicInfo SessionConnectInfoObject { get; private set; }
        public string LastExecErrorSqlCommand { get; set; }
    }
}
