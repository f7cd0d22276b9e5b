using System;
using System.ComponentModel;
using System.IO;

namespace CYVETO.Sys
{
    /// <summary>
    /// Údaje o prostředí, ve kterém framework běží (klient / server pod IIS, návrhář), a cesty k
    /// adresáři aplikace.
    /// </summary>
    public static class SharedFramework
    {
        /// <summary>
        /// Nastavuje Session.IsClient; na klientu true.
        /// </summary>
        public static bool IsClient { get; set; }

        /// <summary>
        /// Běží v ASP.NET hostiteli (IIS).
        /// </summary>
        public static bool BezimPodIIS
        {
            get { return System.Web.Hosting.HostingEnvironment.IsHosted; }
        }

        /// <summary>
        /// False v návrháři Visual Studia, kde se nemá sahat na server ani databázi.
        /// </summary>
        public static bool NotDesignMode
        {
            get
            {
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    return false;
                string proces = System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLowerInvariant();
                return proces != "devenv" && proces != "xdesproc" && proces != "blend";
            }
        }

        /// <summary>
        /// Název podadresáře adresáře aplikace, který se při aktualizaci nemaže.
        /// </summary>
        public static string CYVETOAdresarKterySeNemaze
        {
            get { return "Nemazat"; }
        }

        /// <summary>
        /// Trvalý adresář uživatele (mimo adresář aplikace), založí jej, když chybí.
        /// </summary>
        public static string GetAndCreatePermanentDirectory
        {
            get
            {
                string adresar = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYVETO");
                if (!Directory.Exists(adresar))
                    Directory.CreateDirectory(adresar);
                return adresar;
            }
        }

        public static string GetAppPath()
        {
            return GetAppPath(false);
        }

        /// <summary>
        /// Adresář aplikace bez koncového oddělovače. Pod IIS je to kořen webové aplikace, ne jeho
        /// bin; bezUprav = true vrací adresář, odkud se sestava zavedla, tak jak je.
        /// </summary>
        public static string GetAppPath(bool bezUprav)
        {
            string cesta = AppDomain.CurrentDomain.BaseDirectory;
            if (!bezUprav && BezimPodIIS)
                cesta = System.Web.HttpRuntime.AppDomainAppPath;
            return cesta.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Zruší přerušení vlákna v bloku catch (ThreadAbortException), aby vlákno běželo dál;
        /// mimo přerušení nedělá nic.
        /// </summary>
        public static void ResetAbort()
        {
            try
            {
                System.Threading.Thread.ResetAbort();
            }
            catch (System.Threading.ThreadStateException)
            {
            }
            catch (PlatformNotSupportedException)
            {
            }
        }
    }
}
