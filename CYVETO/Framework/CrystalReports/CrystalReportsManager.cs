/*
 * Switches the running CLR to legacy v2 activation through its hosting interface, so assemblies
 * built for the v2 runtime can load in-process; call it before any of them are loaded.
 */
using System;
using System.Runtime.InteropServices;

namespace CYVETO.Framework.CrystalReports
{
    public static class CrystalReportsManager
    {
        #region Metoda pro registraci ke Crystal Reports
        /// <summary>
        /// Metoda pro registraci ke Crystal Reports
        /// </summary>
        public static void RegisterCrystalReports()
        {                                   
            ICLRRuntimeInfo info = (ICLRRuntimeInfo)RuntimeEnvironment.GetRuntimeInterfaceAsObject
                (Guid.Empty, typeof(ICLRRuntimeInfo).GUID);
            info.BindAsLegacyV2RunTime();
        }
        #endregion
    }
}
