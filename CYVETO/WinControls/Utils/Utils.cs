using System.Windows.Forms;

namespace CYVETO.WinControls.Utils
{
    public static class Utils
    {
        private static bool probiha;

        /// <summary>
        /// Zpracuje čekající zprávy okna (překreslení během dlouhé akce); vnořené volání nic nedělá.
        /// </summary>
        public static void AvApplicationDoEvents()
        {
            if (probiha)
                return;
            probiha = true;
            try
            {
                Application.DoEvents();
            }
            finally
            {
                probiha = false;
            }
        }
    }
}
