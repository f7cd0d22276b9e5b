using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Účastník projektu (tabulka _eProjektUcastnik).
    /// </summary>
    [Serializable]
    public class cProjektUcastnik : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cProjektUcastnik(DBGuid sId)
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
                return "_eProjektUcastnik";
            }
        }

        /// <summary>
        /// Řádek účastníka z databáze pro uložení do souboru formuláře.
        /// </summary>
        public DataTable GetDataProUlozeniDoSouboru()
        {
            return cBaseDataCommunication.VratTabulkuZSQL(ID.ToString(), SQLObjectName, SessionId);
        }
    }
}
