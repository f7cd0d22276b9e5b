using System;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Návratová hodnota uložení formuláře z webu (cProjektSingle.EDSUlozDataZWebu): hláška nebo ID
    /// uloženého projektu, jeho číslo žádosti, text chyby a projekt vrácený při neshodě roku.
    /// </summary>
    [Serializable]
    public class NH_Projekt
    {
        private string hlaska;
        private string cisloZadosti;
        private string chyba;
        private cProjekt projekt;

        public string Hlaska
        {
            get { return hlaska; }
            set { hlaska = value; }
        }
        public string CisloZadosti
        {
            get { return cisloZadosti; }
            set { cisloZadosti = value; }
        }
        public string Chyba
        {
            get { return chyba; }
            set { chyba = value; }
        }
        public cProjekt Projekt
        {
            get { return projekt; }
            set { projekt = value; }
        }
    }
}
