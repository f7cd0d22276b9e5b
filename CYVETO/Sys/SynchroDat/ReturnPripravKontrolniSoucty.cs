using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.Sys.SynchroDat
{
    /// <summary>
    /// Trida s hodnotou navratu funkce PripravKontrolniSoucty
    /// </summary>
    [Serializable]
    public class ReturnPripravKontrolniSoucty
    {
        /// <summary>
        /// Hodnota navratu funkce
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> ReturnValue { get; set; }

        /// <summary>
        /// Informace o prubehu procesu
        /// </summary>
        public List<SynchroLog> Log { get; set; }

        /// <summary>
        /// Zalozi objekt
        /// </summary>
        public ReturnPripravKontrolniSoucty()
        {
            // Log starts empty and ready for entries, while ReturnValue is null until the
            // checksums are filled in.
            this.Log = new List<SynchroLog>();
        }
    }
}
