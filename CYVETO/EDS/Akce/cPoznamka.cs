using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Poznámka k projektu (tabulka _ePoznamka).
    /// </summary>
    [Serializable]
    public class cPoznamka : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cPoznamka(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Vrací název SQL tabulky v databázi.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_ePoznamka";
            }
        }

        #region vlastnosti (sloupce tabulky _ePoznamka, první písmeno malé)
        public DBGuid EProjekt_id { get; set; }
        public DBInt PoradoveCislo { get; set; }
        public DBString Poznamka { get; set; }
        #endregion vlastnosti
    }
}
