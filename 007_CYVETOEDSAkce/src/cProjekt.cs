using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Projekt (tabulka _eProjekt).
    /// </summary>
    [Serializable]
    public class cProjekt : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cProjekt(DBGuid sId)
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
                return "_eProjekt";
            }
        }
    }
}
