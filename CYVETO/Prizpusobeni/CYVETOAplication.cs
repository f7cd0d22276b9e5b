using System;
using System.Windows.Forms;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Aplikace, ve které knihovny běží: její identifikátor (EDS, SMVS, ...), typ rozhraní, hlavní okno
    /// a služby, které se podle rozhraní liší (MessageBox, čekací okno, hlášení chyb).
    /// The customisation (EDSFormPrizpusobeni/SMVSFormPrizpusobeni) sets Instance.ApplicationIdentifier.
    /// </summary>
    public partial class CYVETOAplication
    {
        public enum ApplicationIdentifierEnum
        {
            None, Client, AvisME, EDS, EDSObec, EDSKraj, BaEDS, SMVS, SVMS, LBWeb, eDotace, eDotaceEsf, eDotaceIrop,
            eDotaceSfzp, SocialniSluzbyCZ, Sysel, StavitelskaSloznkaStatni, SSWOffice, PeltaVan, OpVaVVIII, OpPoK,
            OP_SPP, OP_FKSP, GalledexSWebNegativeList, ARIS
        }

        public enum CYVETOTypRozhrani
        {
            Winform, WinForms, WinFormClient, WPF, webove, Plny, Remote, ZexterniNakup, IntegraceSAM3,
            CYVETO_consolova_aplikace, CYVETO_WPF, CYVETO_WPF_TOUCH, CYVETO_MFC
        }

        public enum CYVETOVelikostIkonSpustenychAgendEnum { velke, male }

        public enum CYVETOTopBottomRightLeftEnum { left, right, top, bottom }

        private static readonly CYVETOAplication instance = new CYVETOAplication();

        public static CYVETOAplication Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Cesta ke konfiguračnímu souboru klienta a jeho obsah stažený ze serveru.
        /// </summary>
        public static string ClientConfigFile { get; set; }
        public static string ClientConfigCache { get; set; }

        private CYVETOAplication()
        {
            ApplicationIdentifier = ApplicationIdentifierEnum.None;
            CYVETORozhrani = CYVETOTypRozhrani.Winform;
        }

        public ApplicationIdentifierEnum ApplicationIdentifier { get; set; }

        public CYVETOTypRozhrani CYVETORozhrani { get; set; }

        /// <summary>
        /// True when the program is the EDS or SMVS form (a file-based form without a server).
        /// </summary>
        public bool BezimJakoFormular()
        {
            return ApplicationIdentifier == ApplicationIdentifierEnum.EDS ||
                   ApplicationIdentifier == ApplicationIdentifierEnum.SMVS ||
                   ApplicationIdentifier == ApplicationIdentifierEnum.SVMS;
        }

        /// <summary>
        /// Hlavní okno aplikace (první otevřené okno, které je IMainAppForm), nebo null.
        /// </summary>
        public IMainAppForm GetMainAppFormObject()
        {
            foreach (Form f in Application.OpenForms)
                if (f is IMainAppForm)
                    return (IMainAppForm)f;
            return null;
        }

        /// <summary>
        /// Hlášky aplikace; ve WinForms rozhraní se zobrazí standardní MessageBox.
        /// </summary>
        public static class MessageBox
        {
            public static CYVETODialogResult Show(string text)
            {
                return Show(text, "", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.None);
            }

            public static CYVETODialogResult Show(string text, string caption)
            {
                return Show(text, caption, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.None);
            }

            public static CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons)
            {
                return Show(text, caption, buttons, CYVETOMessageBoxIcon.None);
            }

            public static CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons, CYVETOMessageBoxIcon icon)
            {
                DialogResult r = System.Windows.Forms.MessageBox.Show(text, caption,
                    (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), buttons.ToString()),
                    (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), icon.ToString()));
                return (CYVETODialogResult)Enum.Parse(typeof(CYVETODialogResult), r.ToString());
            }
        }
    }
}
