/*
 * The label-printing variant of the document form. Validate requires the primary name, and the
 * attachment name while that box is enabled. Its PopulateDocument removes the document from its
 * container and prints a label from the container's barcode ID and name. The same settings dialog
 * instance serves both printing and the settings button.
 */
using System;
using CYVETO.MileRio;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.Prizpusobeni;

namespace CYVETO.DMS
{
    public partial class frmDokumentyEloPrinter : frmDokumentyElo
    {
        #region globals
        frmDokumentyEloPrinterSettings settingsDialog = new frmDokumentyEloPrinterSettings();
        #endregion



        #region constructor

        public frmDokumentyEloPrinter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor checks the "_Printer" right before the designer adds the settings
        /// button.
        /// </summary>
        public frmDokumentyEloPrinter(CYVETO.DMS.EloDocFrmParametr epad)
            : base(epad)
        {
            InitializeComponent();
        }

        #endregion



        #region methods

        public override bool Validate()
        {
            bool result = true;

            if (result && string.IsNullOrEmpty(this.txtPrimaryDocName.Text))
            {
                CYVETOAplication.MessageBox.Show("Musíte vyplnit název hlavního dokumentu!", "Chyba");
                result = false;
            }

            // The attachment box is enabled only in attachment mode, so a primary save does not
            // need an attachment name.
            if (result && this.txtAttachmentName.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtAttachmentName.Text))
                {
                    CYVETOAplication.MessageBox.Show("Musíte vyplnit název přílohy!", "Chyba");
                    result = false;
                }
            }

            return result;
        }


        #endregion



        protected override EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            EloDocumentContainer retzec = doc.Container;
            // The container is returned without this document after the label is printed.
            retzec.RemoveDocument(doc);

            // parent document
            try
            {
                settingsDialog.Print(retzec.IdForBarCode, retzec.Name);               
            }
            catch (Exception ex)
            {
                // A print error is only reported; the container is still returned and the save
                // goes on.
                CYVETOAplication.MessageBox.Show(string.Format("Při tisku štítku došlo k chybě: {0}", ex.Message), "Chyba při tisku");
            }
            return retzec;
        }

        private void btnPageLayout_Click(object sender, EventArgs e)
        {
            settingsDialog.ShowAsDialog();
        }
    }
}
