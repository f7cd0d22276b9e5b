using System;
using CYVETO.MileRio;

namespace CYVETO.Sys.Pdf
{
    /// <summary>
    /// Nastavení podpisu PDF: kam se vloží viditelný podpis (u likvidačního listu jeho pole,
    /// jinak pozice a rozměr), zda se přidá časové razítko, a časy žádosti o ně.
    /// </summary>
    [Serializable]
    public class PDFConversionSettings
    {
        public bool LikvidacniList { get; set; }
        /// <summary>
        /// Umístění podpisu na likvidačním listu; PDFSigner je posouvá o 10 nahoru.
        /// </summary>
        public iTextSharp.text.Rectangle LLPodpisUmisteni { get; set; }
        /// <summary>
        /// Strana podpisu likvidačního listu; -1 = poslední strana.
        /// </summary>
        public int CisloStrankyPodpisu { get; set; } = -1;
        public decimal PoziceX { get; set; }
        public decimal PoziceY { get; set; }
        public decimal Delka { get; set; }
        public decimal Vyska { get; set; }
        public bool SkrytPodpis { get; set; }
        public bool CasoveRazitko { get; set; }
        public DBDateTime DatumOdeslaniZadostiOCasoveRazitko { get; set; }
        public DBDateTime DatumDoruceniZadostiOCasoveRazitko { get; set; }
        public DBDateTime DatumObdrzeniCasovehoRazitka { get; set; }
    }
}
