using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.Sys.SynchroDat
{
    /// <summary>
    /// Struktura obsahuje informace o objektech, co se maji synchronizovat
    /// </summary>
    [Serializable]
    internal class SynchroObjekty
    {
        /// <summary>
        /// Definice synchro dat podle ktere se synchronizuje
        /// </summary>
        public cDefiniceSynchroDat DefiniceSynchro { get; set; }
        /// <summary>
        /// Objekty ke ulozeni .. nemuseji byt take v clientu, pak se musi taky ulozit (pokud by se nahodou zmenila nejaka casticka)
        /// </summary>
        public List<SmallBaseObject> ObjektyKUlozeni { get; set; }
        /// <summary>
        /// Id objektu ke smazani .. pokud opravdu existuji v clientu a pokud opravdu nejsou dale vazane
        /// </summary>
        public List<string> IDsKeSmazani { get; set; }

        /// <summary>
        /// Edtitovany objekt
        /// </summary>
        public SmallBaseObject BusObject { get; set; }
        /// <summary>
        /// Kod skupiny danych objektu
        /// </summary>
        public string Skupina { get; set; }

        /// <summary>
        /// Inicializace struktury
        /// </summary>
        public SynchroObjekty()
        {
            // Both lists start empty, not null, so callers may add items without checking;
            // BusObject, Skupina and DefiniceSynchro stay null until they are set.
            this.IDsKeSmazani = new List<string>();
            this.ObjektyKUlozeni = new List<SmallBaseObject>();
        }
    }
}
