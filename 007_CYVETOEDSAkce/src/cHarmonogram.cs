using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Řádek harmonogramu projektu (tabulka _eHarmonogram).
    /// </summary>
    [Serializable]
    public class cHarmonogram : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cHarmonogram(DBGuid sId)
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
                return "_eHarmonogram";
            }
        }
    }
}
