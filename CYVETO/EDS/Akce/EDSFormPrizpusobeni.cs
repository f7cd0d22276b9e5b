/*
 * Customizes the shared application shell for the EDS variant. The overrides supply the EDS icon,
 * the splash text and the settings postfix, hide the running-agenda list and turn off the heading
 * above an agenda. Each constructor also writes the EDS identifier into the process-wide
 * CYVETOAplication singleton, so creating an instance changes global state as a side effect.
 */
using CYVETO.WinControls.Prizpusobeni;
using System.Drawing;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Přizpůsobení aplikace.
    /// </summary>
    public class EDSFormPrizpusobeni : ViditelnePrvky
    {
        #region Konstruktory
        /// <summary>
        /// Default konstruktor - normální zobrazení.
        /// </summary>
        public EDSFormPrizpusobeni()
        {
            // This runs after the base constructor. The identifier is a single shared property, so
            // whichever customization object was constructed last decides its value.
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier = 
                CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS;
        }
        /// <summary>
        /// Explicitní konstruktor - normální zobrazení.
        /// </summary>
        public EDSFormPrizpusobeni(bool lightMode)
            : base(lightMode)
        {
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier =
                CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS;
        }
        #endregion


        /// <summary>
        /// Ikona aplikace.
        /// </summary>
        public override Icon GetMainIcon
        {
            get
            {
                // Each read loads the icon through IcoManager again, since nothing is cached here.
                // The startup code gives the EDS main window a different file, EDS_form.ico.
                Icon ico = IcoManager.LoadIconFromResource("Images",@"EDS\EDS_App.ico");
                return ico;
            }
        }

        /// <summary>
        /// Vrací seznam spuštěných agend
        /// </summary>
        /// <returns>Instance ISeznamSpustenychAgend</returns>
        public override ISeznamSpustenychAgend VratSeznamSpustenychAgend()
        {
            ISeznamSpustenychAgend ret = base.VratSeznamSpustenychAgend();
            // The base builds the list and this override only hides it. A null result from the
            // base would throw here.
            ret.Visible = false;
            return ret;
        }

        /// <summary>
        /// Přizpůsobení_NadpisNadAgendouPovolen.
        /// </summary>
        public override bool NadpisNadAgendouPovolen
        {
            get { return false; }
        }

        /// <summary>
        /// Přizpůsobení_PostfixProUlozeniNastaveniDoRegistru.
        /// </summary>
        public override string PostfixProUlozeniNastaveniDoRegistru
        {
            // This value differs from the SMVS variant's "SMVSF", so the two variants never return
            // the same postfix.
            get { return "EDSF"; }
        }

        /// <summary>
        /// Vrací text pro splash screen
        /// </summary>
        public override string NazevAplikaceDoSplashScreen
        {
            get 
            {
                return "EDS - Evidenční Dotační Systém.";
            }
        }
    }
}
