using System;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Společná data běžícího formuláře: data otevřeného souboru, aktuální rok a identifikátor
    /// první synchronizace.
    /// </summary>
    public static class caMain
    {
        /// <summary>
        /// Data formuláře; startClass je založí před inicializací aplikace a nastaví jim pracovní
        /// soubor.
        /// </summary>
        public static cDataFormu DataFormu = null;

        /// <summary>
        /// Aktuální rok formuláře. Formulář běží bez databáze, proto se rok bere z hodin stejně
        /// jako v cIsprofinMain.VratRok při běhu bez serveru.
        /// </summary>
        public static int Rok = DateTime.Now.Year;

        /// <summary>
        /// UID předávané při první synchronizaci seznamu místo ID záznamu; nerovná se ID žádného
        /// záznamu.
        /// </summary>
        public static readonly string PrvniSynchro = Guid.NewGuid().ToString();
    }
}
