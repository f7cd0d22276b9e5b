using System;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Rozpočtová skladba řádku bilance (paragraf, položka, zdroj, účel, účelový znak), kterou
    /// frmProjektPvsNovy posílá s projektem PVS.
    /// </summary>
    [Serializable]
    public class IK_Bilance
    {
        public string Paragraf;
        public string Polozka;
        public string Zdroj;
        public string Ucel;
        public string UcelovyZnak;
    }
}
