using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CYVETO.MileRio;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Inicializace WinForms aplikace při startu (po nastavení přizpůsobení HlavniTrida.Instance,
    /// před vytvořením hlavního okna).
    /// </summary>
    public static class StartUpUtils
    {
        /// <summary>
        /// Prostředí procesu: české formáty, klientská strana; bez databáze se běží lokálně (bez serveru).
        /// </summary>
        public static void InitApplication(string[] args)
        {
            CultureInfo cz = new CultureInfo("cs-CZ");
            Enviroment.ClientCultureFormat = cz;
            Enviroment.ServerCultureFormat = cz;
            Enviroment.DateTimeFormat = cz.DateTimeFormat;
            Thread.CurrentThread.CurrentCulture = cz;

            Session.IsClient = true;
            if (Enviroment.BezimBezDatabaze)
                Enviroment.NastavNEBEZIMClientServer();
        }

        /// <summary>
        /// Část inicializace, která běží pod úvodním obrázkem: zpracuje čekající zprávy, aby se obrázek vykreslil.
        /// </summary>
        public static void InitApplicationPriSplashSc()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Použije vizuální styl Enviroment.VisualStyleClient na WinForms ovládací prvky.
        /// </summary>
        public static void SetVisualStyle()
        {
            switch (Enviroment.VisualStyleClient)
            {
                case Enviroment.VisualStyleEnum.Standard:
                    Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.NoneEnabled;
                    ToolStripManager.RenderMode = ToolStripManagerRenderMode.System;
                    break;
                case Enviroment.VisualStyleEnum.Office2007Blue:
                    Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;
                    ToolStripManager.RenderMode = ToolStripManagerRenderMode.Professional;
                    break;
                default:
                    Application.VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled;
                    ToolStripManager.RenderMode = ToolStripManagerRenderMode.System;
                    break;
            }
        }

        /// <summary>
        /// Chyba při inicializaci statické třídy (např. chybí knihovna nebo konfigurace): uživateli se
        /// ukáže její skutečná příčina.
        /// </summary>
        public static void OsetriTypeInitializationException(TypeInitializationException e)
        {
            Exception pricina = e;
            while (pricina.InnerException != null)
                pricina = pricina.InnerException;
            MessageBox.Show("Aplikaci nelze spustit, chyba při inicializaci typu " + e.TypeName + ": " + pricina.Message,
                "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
