using System;

namespace CYVETO.Sys
{
    /// <summary>
    /// Kde běží State server: stroj a databáze jeho tabulek.
    /// </summary>
    [Serializable]
    public class StateServerInfo
    {
        public string MachineName { get; set; }
        public string DBServerName { get; set; }
        public string DBName { get; set; }
    }
}
