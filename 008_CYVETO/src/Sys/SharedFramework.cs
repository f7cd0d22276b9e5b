using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace CYVETO.Sys
{
    /// <summary>
    /// Minimal SharedFramework (written under the MileRio core issue with the members MileRio files use;
    /// the Sys issue owns the full class): process-wide facts shared by client and server code.
    /// </summary>
    public static class SharedFramework
    {
        /// <summary>Whether this process is the client (set at start).</summary>
        public static bool IsClient { get; set; }

        /// <summary>The folder of the program.</summary>
        public static string GetAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string GetAppPath(bool bezUprav)
        {
            return GetAppPath();
        }

        /// <summary>False while a designer hosts the controls.</summary>
        public static bool NotDesignMode
        {
            get { return LicenseManager.UsageMode != LicenseUsageMode.Designtime; }
        }

        /// <summary>Cancels an abort requested for the current thread (a caught ThreadAbortException then does not rethrow).</summary>
        public static void ResetAbort()
        {
            if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0)
                Thread.ResetAbort();
        }

        /// <summary>A folder of the user's data that the program keeps (Local application data\CYVETO), created when missing.</summary>
        public static string CYVETOAdresarKterySeNemaze
        {
            get
            {
                string adresar = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYVETO");
                Directory.CreateDirectory(adresar);
                return adresar;
            }
        }

        /// <summary>Whether the code runs in a web application (IIS).</summary>
        public static bool BezimPodIIS
        {
            get { return System.Web.Hosting.HostingEnvironment.IsHosted; }
        }

        public static string GetAndCreatePermanentDirectory
        {
            get { return CYVETOAdresarKterySeNemaze; }
        }
    }
}
