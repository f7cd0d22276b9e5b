/*
 * Loads caServis.dll from the application folder and opens its message information window through
 * the IZpravaInfoCall interface. NoveZpravy is the guarded entry point: it does nothing when the
 * library file is absent, and it uses a static flag to block re-entry while a window is already
 * being shown.
 */
using CYVETO.MileRio;
using System.IO;
using System.Reflection;

namespace CYVETO.Sys.CykloInterfaces
{
    /// <summary>
    /// Call Info O zprávách
    /// </summary>
    public class ZpravaInfoCall
    {
        /// <summary>
        /// Vyvola info okno o zpravach
        /// </summary>
        public static void VyvolejInformacniOknoOZpravach()
        {
            string s_dll = Path.Combine(Enviroment.GetAppPath(), "caServis.dll");

            // LoadFile takes the absolute path built above.
            Assembly asm = Assembly.LoadFile(s_dll);
            // The type is looked up by its full name inside the loaded assembly and used only
            // through the interface.
            IZpravaInfoCall call = (IZpravaInfoCall)System.Activator.CreateInstance(asm.GetType("CYVETO.AvisME.Servis.ZpravaInfoCall"));
            call.InformujUzivateleOZpravach();
        }

        /// <summary>
        /// This flag is static, so it is shared by every caller in the process.
        /// </summary>
        private static bool zrovnaSiCteZpravy = false;

        /// <summary>
        /// Vyvola info okno o zpravach
        /// </summary>
        public static void NoveZpravy()
        {
            string s_dll = Path.Combine(Enviroment.GetAppPath(), "caServis.dll");

            // jen v pripade existence

            if (File.Exists(s_dll))
            {
                // zabranuje rekurzivním cyklum
                if (!zrovnaSiCteZpravy)
                {
                    try
                    {
                        // The flag is set before the call so that a nested NoveZpravy made during
                        // it returns at once.
                        zrovnaSiCteZpravy = true;
                        VyvolejInformacniOknoOZpravach();
                    }
                    finally
                    {
                        // The finally block clears the flag even when the call throws, so later
                        // calls are not blocked for good.
                        zrovnaSiCteZpravy = false;
                    }
                }
            }
        }
    }
}
