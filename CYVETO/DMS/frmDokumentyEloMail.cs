/*
 * Lets the user pick one received email that has not yet been processed and save it into DMS, or
 * open its stored .eml copy locally. The parameterized constructor builds a list over cMail rows
 * whose zpracovano is null, and every refresh first loads new mail on the server, then requeries
 * the list. Validate and PopulateDocument both work on the first selected row: Validate reloads
 * that record to reject one already processed, and PopulateDocument sends its id to the server to
 * store. The list exists only after SestavGrid runs, so the parameterless constructor leaves it
 * null.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETODiagramFramework.Entity;
using CYVETO.MileRio;
using CYVETO.MileRio.Mail;
using CYVETO.MileRio.Parametry;
using CYVETO.WinControls;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Detail;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;

namespace CYVETO.DMS
{
    /// <summary>
    /// Třída obsluhuje ukládání přijatých emailů do DMS
    /// </summary>
    public class frmDokumentyEloMail : frmDokumentyElo
    {
        /// <summary>
        /// Created in SestavGrid; every method that touches it depends on the parameterized
        /// constructor having run.
        /// </summary>
        private ISeznamSCudlySeVsemaVlastnostma seznam;
        private AvButton buttonViewMail;
        private AvFramesSeznamDetail FramesSeznamDetail;
        private System.ComponentModel.IContainer components = null;

        public frmDokumentyEloMail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="epad">Parametry formuláře</param>
        public frmDokumentyEloMail(EloDocFrmParametr epad)
            : base(epad)
        {
            InitializeComponent();

            // InitializeComponent hides the frame, so it is shown only on the path that also
            // builds the list.
            FramesSeznamDetail.Visible = true;

            SestavGrid();
        }

        /// <summary>
        /// Převzetí selekce v seznamu a přepnutí zpřístupnění tlačítka
        /// </summary>
        /// <param name="iPocet">Počet označených záznamů v seznamu</param>
        private void grid_SelectionChange(int iPocet)
        {
            // Viewing is enabled from one marked row upward; zero rows disables the button.
            buttonViewMail.Enabled = (iPocet > 0);
        }

        /// <summary>
        /// Vytvoření seznamu
        /// </summary>
        private void SestavGrid()
        {
            DataProSeznam dData = new DataProSeznam("cMail", Session.Current.ID);
            // Only emails without a processed mark are listed, so a mail saved to DMS drops out on
            // the next requery.
            dData.Where = " zpracovano is null ";

            seznam = HlavniTrida.Instance.VratSeznamSCudly();
            seznam.ObjektProLoad = dData;

            // The two arrays pair by position, so _From gets the caption Odesílatel, Subject gets
            // Předmět, and so on; they must stay the same length.
            seznam.ColumnMapping(new[] { "_From", "Subject", "cas", "_To", "signatureIncludedBool", "signatureValidBool", "certificateSubject" }
                               , new[] { "Odesílatel", "Předmět", "Přijato", "Adresát", "Podepsáno", "Podpis platný", "Podepsaná osoba" });
            seznam.CheckBoxColumns = new[] { "signatureIncludedBool", "signatureValidBool" };

            FramesSeznamDetail.UID = "SeznamEmailuVkladanychDoDMS";
            FramesSeznamDetail.AddToSeznam((Control)(object)seznam, "SeznamEmailuVkladanychDoDMS");
            
            // Data is loaded before the stored list options are read back.
            reloadGrid();
            seznam.ReadOptionFromXML();

        }

        /// <summary>
        /// Načte nové emaily a znovunačte seznam
        /// </summary>
        private void reloadGrid()
        {

            // New mail is loaded before the requery so it appears in the list; load errors are
            // shown to the user, but the list is still requeried.
            ExceptionCollection ec = cMailLoader_Proxy.Load(Session.Current.ID);
            if (ec != null)
                CYVETOErrors.UserErrors(ec, Session.Current.ID, Session.Current.LoginName, null);

            seznam.Requery();
            
        }

        protected override void StartNewAcquiring()
        {
            // Acquiring again means fetching new mail and refreshing the list.
            reloadGrid();
        }

        /// <summary>
        /// Před spuštěním aktualizace se provedou obsažené funkce
        /// </summary>
        /// <returns>Zda je formulář validní</returns>
        public override bool Validate()
        {
            // Only the first selected row is used, even when several rows are marked.
            DataTable dtSelected = seznam.GetSelectedRows();
            if (dtSelected != null && dtSelected.Rows.Count > 0)
            {
                // List and frame layout are saved only when a selection exists.
                seznam.SaveOptionToXML();
                FramesSeznamDetail.SaveOptionToXML();

                DataRow drWorking = dtSelected.Rows[0];
                var mMail = new cMail(Session.Current.ID);
                // The record is reloaded by id, so a processed mark set after the list was loaded
                // is seen here.
                mMail = (cMail)mMail.ClientLoad(drWorking["id"].ToString());

                // A non-empty Zpracovano marks the email as used; the refresh then drops it from
                // the list.
                if (!string.IsNullOrEmpty(mMail.Zpracovano.ToString()))  // tzn. už byl použit
                {
                    AvMessageBox.Show("Tento email už je zpracován, vyberte jiný.");
                    reloadGrid();
                    return false;
                }
                else
                    return true;
            }
            else
            {
                AvMessageBox.Show("Je třeba označit email který má být použit");
                return false;
            }
        }

        protected override EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            // Relies on Validate having confirmed that at least one row is selected.
            var dtSelected = seznam.GetSelectedRows();
            var chosenRow = dtSelected.Rows[0];
            // string.Concat turns a DBNull id into an empty string instead of throwing.
            string mailId = string.Concat(chosenRow["id"]);
            return DMSUtilsSingle_Proxy.UlozitCMailDoDMS(Session.Current.ID.ToString(), mailId, doc);
        }

        private void buttonViewMail_Click(object ignored1, EventArgs ignored2)
        {
            if (seznam.GetSelectedRows().Rows.Count < 1)
            {
                AvMessageBox.Show("Není co zobrazit", "Chyba");
                return;
            }

            string filename = seznam.GetSelectedRows().Rows[0]["Message_ID"].ToString().Trim();
            filename += ".eml";

            cParametr parMailAdresar = new cParametr(Session.Current.ID);
            parMailAdresar.Modul = "EL";
            parMailAdresar.Organizace = "OO";
            // The mail directory comes from the MAILAdresar parameter in module EL, organization
            // OO.
            parMailAdresar = (cParametr)parMailAdresar.ClientLoad("MAILAdresar");

            string serverPath = Path.Combine("_Nemazat_", parMailAdresar.Hodnota.ToString().Trim());

            ReadServerFiles rsf = new ReadServerFiles();
            if (rsf.FileExistOnServerDisk(filename, serverPath))
            {
                string clientdir = Enviroment.GetTempPath();
                rsf.CopyFile(filename, clientdir, serverPath);

                string tempPath = Path.Combine(clientdir, filename);
                // The file opens in the application tied to .eml; if Start returns null, no
                // cleanup is set up.
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(tempPath);
                if (p != null)
                {
                    p.EnableRaisingEvents = true;
                    // On viewer exit the temp copy is deleted, and failures in this cleanup are
                    // ignored.
                    p.Exited += delegate
                        {
                            try
                            {
                                File.Delete(tempPath);
                                // The temp directory is removed only when nothing else is left in
                                // it.
                                if (Directory.GetFileSystemEntries(clientdir).Length == 0)
                                {
                                    Directory.Delete(clientdir);
                                }
                            }
                            catch
                            {
                            }
                        };
                }
            }
            else
            {
                AvMessageBox.Show("Soubor na serveru nenalezen!", "Chyba");
            }

        }

        /// <summary>
        /// Uvolnění prostředků.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře Windows Form

        /// <summary>
        /// Pro podporu návrháře - nemodifikujte
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonViewMail = new CYVETO.WinControls.Basic.AvButton();
            this.FramesSeznamDetail = new CYVETO.WinControls.Agendy.AvFramesSeznamDetail();
            CYVETO.WinControls.Basic.AvLabel avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.panelPotomek.SuspendLayout();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPotomek
            // 
            this.panelPotomek.Controls.Add(this.FramesSeznamDetail);
            this.panelPotomek.Controls.Add(avLabel1);
            this.panelPotomek.Controls.Add(this.buttonViewMail);
            this.panelPotomek.Size = new System.Drawing.Size(709, 253);
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(254, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(379, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 331);
            this.DolniPanel.Size = new System.Drawing.Size(709, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Size = new System.Drawing.Size(709, 331);
            // 
            // avLabel1
            // 
            avLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            avLabel1.AutoSize = false;
            avLabel1.Location = new System.Drawing.Point(8, 0);
            avLabel1.Name = "lblVysvetlivka";
            avLabel1.Size = new System.Drawing.Size(689, 24);
            avLabel1.TabIndex = 5;
            avLabel1.Text = "Po stisknutí tlačítka Uložit bude  do DMS uložen email odpovídající záznamu označe" +
                "nému v tabulce níže.";
            avLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonViewMail
            // 
            this.buttonViewMail.Location = new System.Drawing.Point(8, 25);
            this.buttonViewMail.Name = "buttonViewMail";
            this.buttonViewMail.Size = new System.Drawing.Size(266, 23);
            this.buttonViewMail.TabIndex = 0;
            this.buttonViewMail.Text = "Zobrazit email (v aplikaci přidružené příponě .eml)";
            this.buttonViewMail.TriTecky = false;
            this.buttonViewMail.Click += new System.EventHandler(this.buttonViewMail_Click);
            // 
            // FramesSeznamDetail
            // 
            this.FramesSeznamDetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.FramesSeznamDetail.ControlProAddToToolbar = null;
            this.FramesSeznamDetail.DalsiWhere = null;
            this.FramesSeznamDetail.JeSchovanyNadpis = true;
            this.FramesSeznamDetail.Location = new System.Drawing.Point(0, 54);
            this.FramesSeznamDetail.ModAddParams = false;
            this.FramesSeznamDetail.Name = "FramesSeznamDetail";
            this.FramesSeznamDetail.PictureBoxProNevyplneny = null;
            this.FramesSeznamDetail.Size = new System.Drawing.Size(709, 201);
            this.FramesSeznamDetail.TabIndex = 6;
            this.FramesSeznamDetail.UID = null;
            this.FramesSeznamDetail.UIDXML = null;
            this.FramesSeznamDetail.Visible = false;
            this.FramesSeznamDetail.VsechnyVyrazy = false;
            // 
            // frmDokumentyEloMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "frmDokumentyEloMail";
            this.Size = new System.Drawing.Size(709, 371);
            this.panelPotomek.ResumeLayout(false);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
