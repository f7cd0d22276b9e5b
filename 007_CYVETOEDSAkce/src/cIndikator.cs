using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Indikátor projektu (tabulka _eIndikator).
    /// </summary>
    [Serializable]
    public class cIndikator : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cIndikator(DBGuid sId)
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
                return "_eIndikator";
            }
        }
    }
}
