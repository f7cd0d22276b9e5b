using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Parametr projektu (tabulka _eParametr).
    /// </summary>
    [Serializable]
    public class cParametr : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cParametr(DBGuid sId)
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
                return "_eParametr";
            }
        }
    }
}
