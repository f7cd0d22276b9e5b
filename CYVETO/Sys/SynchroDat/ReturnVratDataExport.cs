using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.Sys.SynchroDat
{
    /// <summary>
    /// Trida s hodnotou navratu funkce VratDataExport. V hlavni skupine a ve skupine je vraceny ID objektu. V property pole jsou dle skupiny ulozene vsechny property daneho objektu.
    /// </summary>
    [Serializable]
    public class ReturnVratDataExport
    {
        /// <summary>
        /// Hodnota navratu funkce
        /// </summary>
        public Dictionary<string, Dictionary<string, Dictionary<string, object>>> ReturnValue { get; set; }

        /// <summary>
        /// Informace o prubehu procesu
        /// </summary>
        public List<SynchroLog> Log { get; set; }

        /// <summary>
        /// Zalozi objekt
        /// </summary>
        public ReturnVratDataExport()
        {
            // Only Log is created here; ReturnValue stays null until filled, so readers must check
            // it. Keys run main group, then group, then property name.
            this.Log = new List<SynchroLog>();
        }
    }
}
