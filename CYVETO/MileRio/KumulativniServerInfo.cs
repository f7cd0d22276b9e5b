using System;

namespace CYVETO.MileRio
{
    /// <summary>The application server in one answer: its host, the port of the application and its time.</summary>
    [Serializable]
    public class KumulativniServerInfo
    {
        public string HostName { get; set; }
        public string Port { get; set; }
        public DateTime ServerTime { get; set; }
    }
}
