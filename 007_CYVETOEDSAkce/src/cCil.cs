using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Cíl projektu (tabulka _eCil).
    /// </summary>
    [Serializable]
    public class cCil : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cCil(DBGuid sId)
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
                return "_eCil";
            }
        }
    }
}
