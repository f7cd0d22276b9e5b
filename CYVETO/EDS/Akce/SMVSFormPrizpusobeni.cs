/*
 * Customizes the shared application shell for the SMVS variant, mirroring the EDS customization.
 * It supplies the SMVS icon, splash text and settings postfix, hides the running-agenda list and
 * disables the heading above an agenda. Unlike the EDS class, it also forces the dark theme.
 * Either constructor overwrites the identifier on the process-wide CYVETOAplication singleton with
 * SMVS. The startup code picks this class over the EDS one when the command line names SMVS, and
 * that choice also decides the global identifier.
 */
using CYVETO.WinControls.Prizpusobeni;
using System.Drawing;
using CYVETO.MileRio;
using static CYVETO.XAMLControls.Utils.ThemeSettings;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Přizpůsobení aplikace.
    /// </summary>
    public class SMVSFormPrizpusobeni : ViditelnePrvky
    {
        #region Konstruktory
        /// <summary>
        /// Default konstruktor - normální zobrazení.
        /// </summary>
        public SMVSFormPrizpusobeni()
        {
            // The base constructor has already run, so the shared identifier ends up as SMVS
            // unless another customization object is constructed later.
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier =
                CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SMVS;
        }
        /// <summary>
        /// Explicitní konstruktor - normální zobrazení.
        /// </summary>
        public SMVSFormPrizpusobeni(bool lightMode)
            : base(lightMode)
        {
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier =
                CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SMVS;
        }
        #endregion


        /// <summary>
        /// Ikona aplikace.
        /// </summary>
        public override Icon GetMainIcon
        {
            get
            {
                // This file sits in the EDS image folder. The startup code uses the same file for
                // the SMVS main window icon, and each read loads it again.
                Icon ico = IcoManager.LoadIconFromResource("Images", @"EDS\SMVS_App.ico");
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
            // Only the visibility of the base-built list changes. A null from the base would throw
            // on this line.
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
            // This value differs from the EDS variant's "EDSF", so the two variants never return
            // the same postfix.
            get { return "SMVSF"; }
        }

        /// <summary>
        /// Vrací text pro splash screen
        /// </summary>
        public override string NazevAplikaceDoSplashScreen
        {
            get
            {
                return "SMVS - Správa majetku ve vlastnictví státu.";
            }
        }

        /// <summary>
        /// Dark / light theme setting
        /// </summary>
        /// <CreatedDate>19.12.2018</CreatedDate>
        /// <LastChange>19.12.2018</LastChange>
        public override GlobalTheme GetAppTheme()
        {
            // SMVS always gets the dark theme. The EDS customization does not override this method
            // and keeps whatever the base returns.
            return GlobalTheme.Dark;
        }
    }
}
