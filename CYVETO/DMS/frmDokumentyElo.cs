/*
 * Lets the user name a primary document or a supplementary document for an entity and saves it
 * through a check-in. The parameterised constructor checks execute rights for the printer and mail
 * subclasses, stores edfp and calls UpravitPodleParam. UpravitPodleParam chooses which text box
 * (txtProNazev) supplies the name and fills in the title and default names. Both save menu items
 * run the subclass Validate and then ProcessDokument, which checks the file in with the
 * PopulateDocument delegate, saves the agenda entity, handles the dispatch flag and the callback,
 * and updates the document tree. Save-and-add then rebuilds edfp for a new attachment and runs
 * UpravitPodleParam again.
 */
using CYVETO.DMS.Templates;
using CYVETO.DMS.UzivatelskaUcets;
using CYVETO.DMSFramework.EloApp;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Data;
using CYVETO.MileRio.Interfaces;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.Pdf;
using CYVETOUtils.BaseXTT;
using System;
using System.Windows.Forms;

namespace CYVETO.DMS
{
    public partial class frmDokumentyElo : frmUlozAPridej
    {

        #region globals

        /// <summary>
        /// Its ID, or null while it is unset, is passed to the dispatch call in ProcessDokument.
        /// </summary>
        internal IObjectDMS entity;
        /// <summary>
        /// Recomputed by nastavAktualniPoradiDokumentu as the existing row count plus one; without
        /// a primary record ID it keeps its previous value.
        /// </summary>
        private int poradiDokumentu = 0; // defaultni hodnota 0, aby bylo vidět, že neprošlo přes daný parametr
        public EloDocFrmParametr edfp;
        /// <summary>
        /// Points at txtPrimaryDocName or txtAttachmentName as chosen by UpravitPodleParam;
        /// ProcessDokument takes the container name from it, so it must be set before any save.
        /// </summary>
        private AvTextBox txtProNazev;
        private string lblPrimaryEntityNameFormatString;
        /// <summary>
        /// Snapshot of txtProNazev taken right after UpravitPodleParam; it lets ProcessDokument
        /// tell whether the user kept the generated name.
        /// </summary>
        private string puvodniVygenerovaneJmeno = string.Empty;
        /// <summary>
        /// Becomes true only in the branch for a new, non-invoice attachment, where the numbered
        /// name is regenerated at save time.
        /// </summary>
        private bool kontrolovatJmeno = false;
        /// <summary>
        /// Set only after a save that did not fail; the closing handler refreshes the menu only
        /// when it is true.
        /// </summary>
        bool itemUlozOrUlozAPridej_Clicked = false;
        /// <summary>
        /// Set when the last save ended with an error, so the callers keep the form as it is.
        /// </summary>
        private bool ulozeniSelhalo = false;
        // pokud se má kontrolovat elektronický podpis
        public bool KontrolovatElektronickyPodpis = false;
        //pokud se jedná o elektronickou fakturu
        public bool JeToElektronickaFaktura = false;

        /// <summary>
        /// delegate na agendu dokumentu, kteoru je volan po podepsani, orazitkovani, zarazeni do el. vypravny a checkinu dokumentu do ELO
        /// </summary>
        private AgendaDokumentyElo.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = null;

        /// <summary>
        /// delegate na agendu dokumentu, kteoru je volan po podepsani, orazitkovani, zarazeni do el. vypravny a checkinu dokumentu do ELO
        /// </summary>
        public AgendaDokumentyElo.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla {
            get { return this.poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla; }
            set { this.poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = value; }
        }



        #endregion



        #region constructor

        /// <summary>
        /// Sets up the hidden checkboxes and connects both save menu items and the closing handler;
        /// edfp is still unset here.
        /// </summary>
        public frmDokumentyElo()
        {
            InitializeComponent();

            // Going through the property also shrinks panelRodic to 77 and unchecks the box.
            ZaraditDoElVypravnyVisible = false;
            // The checkbox is hidden by the designer, but its checked state still decides whether
            // podepsatAOrazitkovatDokument signs the file or keeps the original.
            this.UlozitOriginalniSoubor = DMSUtils.SaveDocumentsToSQLInsteadOfELO(CYVETO.MileRio.Session.Current.ID); // default hodnota

            // protože se mění defaultní text label.Text, zachováme si ho pro formátování
            this.lblPrimaryEntityNameFormatString = lblPrimaryEntityName.Text;
                        
            this.btnUloz.ItemUloz.Click += new EventHandler(ItemUloz_Click);
            this.btnUloz.ItemUlozAPridej.Click += new EventHandler(ItemUlozAPridej_Click);
            ClosingForm += new System.ComponentModel.CancelEventHandler(frmDokumentyElo_ClosingForm);
        }

        public frmDokumentyElo(EloDocFrmParametr edfp): this(edfp, false)
        {
        }

        /// <summary>
        /// this() runs first, so the events are already wired before any of the code below runs.
        /// </summary>
        public frmDokumentyElo(EloDocFrmParametr edfp, bool jeToElektronickaFaktura)
            : this()
        {
            // Must be set before UpravitPodleParam, which reads it to choose the default names.
            this.JeToElektronickaFaktura = jeToElektronickaFaktura;

            // Only the printer and mail subclasses get a suffix; any other type skips the rights
            // check.
            string suffix = "";
            if (this is frmDokumentyEloPrinter) suffix = "_Printer";
            if (this is frmDokumentyEloMail) suffix = "_MailBox";

            // The right name is "cDokumentDMS" + document type + suffix. A denial throws before
            // edfp is stored.
            if (suffix.Length > 0)
                if (!Session.Current.Rights.IsAccessExecute("cDokumentDMS" + ((BaseDocContainer)edfp.primaryContainer).DocumentType.ToString() + suffix))
                    throw new AccessDeniedException("Přístup k funkci odmítnut.");

            this.edfp = edfp;
            // Must run before the next line, because it is what assigns txtProNazev.
            UpravitPodleParam();

            puvodniVygenerovaneJmeno = txtProNazev.Text;
        }

        #endregion



        #region events

        /// <summary>
        /// Any error from the menu refresh is shown and swallowed; e.Cancel is left untouched, so
        /// the form still closes.
        /// </summary>
        void frmDokumentyElo_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (itemUlozOrUlozAPridej_Clicked)
                    if (this.Agenda != null && this.Agenda.AvMenu != null && this.Agenda.AvMenu is MenuDokumentyElo)
                        ((MenuDokumentyElo)this.Agenda.AvMenu).RefreshAlfaAgend();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }


        #endregion



        #region methods

        /// <summary>
        /// Counts rows in cDokumentDMS whose HL.cDokumentDMS_ID equals the primary record ID, with
        /// quotes doubled inside the filter. For example, 2 existing rows make the number 3.
        /// </summary>
        private void nastavAktualniPoradiDokumentu()
        {
            if (edfp.primaryRecord != null && !String.IsNullOrEmpty(edfp.primaryRecord.ID))
                poradiDokumentu = CYVETODataCommunication.GetResultRowCountFromDataStore("cDokumentDMS", CYVETO.MileRio.Session.Current.ID, "HL.cDokumentDMS_ID='" + edfp.primaryRecord.ID.ToString().Replace("'", "''") + "'") + 1;
        }

        /// <summary>
        /// Takes attachment mode when the primary container is done and primary mode otherwise.
        /// Each mode picks an edit or new title and default name, and sets which name box is
        /// enabled.
        /// </summary>
        private void UpravitPodleParam()
        {
            // The genitive document type is used in both the label and the title.
            string typDokumentu = BaseDocContainer.DocumentTypeAsStringGenitive(((BaseDocContainer)edfp.DocContainerTemplate).DocumentType);
            string nazevEntity = edfp.DocContainerTemplate.EntityName;
            if (nazevEntity == null)
                nazevEntity = "";

            lblPrimaryEntityName.Text = string.Format(lblPrimaryEntityNameFormatString, typDokumentu);
            txtPrimaryEntityName.Text = nazevEntity;

            if (edfp.primaryContainerDone)
            {
                txtPrimaryDocName.Enabled = false;
                txtAttachmentName.Enabled = true;
                txtProNazev = txtAttachmentName;
                txtPrimaryDocName.Text = edfp.primaryRecord.Jmeno.ToString();

                // Editing is assumed when IsEdit is set or the active container already holds
                // documents; activeRecord must then be non-null.
                if (edfp.IsEdit || (edfp.activeContainer != null && ((EloDocumentContainer)edfp.activeContainer).Documents.Count > 0))
                {
                    this.NadpisNadForm = "Doplňující dokument " + typDokumentu + " - úprava";
                    txtAttachmentName.Text = edfp.activeRecord.Jmeno.ToString();
                }
                else
                {
                    this.NadpisNadForm = "Doplňující dokument " + typDokumentu + " - nová";
                    // The electronic invoice name is not numbered, so kontrolovatJmeno stays
                    // unchanged.
                    if (JeToElektronickaFaktura)
                        txtAttachmentName.Text = "Elektronická " + nazevEntity.ToLower();
                    else
                    {
                        // Queries the current row count; the number is computed again at save if
                        // the user keeps this text.
                        txtAttachmentName.Text = vratJmenoSPoradovymCislem(nazevEntity);
                        kontrolovatJmeno = true;
                    }
                }
            }
            else
            {
                txtPrimaryDocName.Enabled = true;
                txtAttachmentName.Enabled = false;
                txtProNazev = txtPrimaryDocName;

                // A container with documents counts as an edit only while its primary document is
                // not deleted.
                if (edfp.IsEdit || (edfp.primaryContainer != null && ((EloDocumentContainer)edfp.primaryContainer).Documents.Count > 0 && !edfp.primaryContainer.JeSmazanHlavniDokument))
                {
                    this.NadpisNadForm = "Dokument " + typDokumentu + " - úprava";
                    // Falls back to activeRecord when there is no primary record.
                    txtPrimaryDocName.Text = (edfp.primaryRecord ?? edfp.activeRecord).Jmeno.ToString();
                }
                else
                {
                    this.NadpisNadForm = "Dokument " + typDokumentu + " - nový";
                    if (JeToElektronickaFaktura)
                        txtPrimaryDocName.Text = "Elektronická " + nazevEntity.ToLower();
                    else
                        txtPrimaryDocName.Text = "Dokument 0 " + " k '" + nazevEntity + "'";
                }
            }
        }


        /// <summary>
        /// Both visibility properties set the same panelRodic height (97 shown, 77 hidden), so the
        /// setter called last decides it. Hiding the box also unchecks it.
        /// </summary>
        public bool ZaraditDoElVypravnyVisible
        {
            get { return chckZaraditDoElVypravny.Visible; }
            set 
            {
                chckZaraditDoElVypravny.Visible = value;

                if (chckZaraditDoElVypravny.Visible)
                    panelRodic.Height = 97;
                else {
                    panelRodic.Height = 77;
                    this.ZaraditDoElVypravny = false;
                }
            }
        }

        /// <summary>
        /// Shares the panelRodic height rule with ZaraditDoElVypravnyVisible; hiding this box
        /// clears UlozitOriginalniSoubor.
        /// </summary>
        public bool ZobrazitUlozeniOriginalnihoSouboru
        {
            get { return this.chbUlozitOriginalniSoubor.Visible; }
            set
            {
                chbUlozitOriginalniSoubor.Visible = value;

                if(chbUlozitOriginalniSoubor.Visible) {
                    this.panelRodic.Height = 97;
                } else {
                    this.panelRodic.Height = 77;
                    this.UlozitOriginalniSoubor = false;
                }
            }
        }

        public bool UlozitOriginalniSoubor {
            get { return this.chbUlozitOriginalniSoubor.Checked; }
            set { chbUlozitOriginalniSoubor.Checked = value; }
        }

        public bool ZaraditDoElVypravny {
            get { return chckZaraditDoElVypravny.Checked; }
            set { chckZaraditDoElVypravny.Checked = value; }
        }

        /// <summary>
        /// Metoda je pro vyradbu akvizice
        /// </summary>
        protected virtual void StartNewAcquiring() {
            // Called by ItemUlozAPridej_Click after a successful save, so a subclass must override
            // it before save-and-add works.
            throw new NotSupportedException("frmDokumentyElo trida musi byt zdedena");
        }

        public virtual bool Validate()
        {
            // Both save handlers call this first; on the base class they throw.
            throw new NotSupportedException("frmDokumentyElo trida musi byt zdedena");
        }

        protected virtual EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            // Passed as a delegate to DMSUtilsServer.CheckinFile in ProcessDokument.
            throw new NotSupportedException("frmDokumentyElo trida musi byt zdedena");
        }

        /// <summary>
        /// Returns the EloUtils result when converting, or null when the original is kept or an
        /// error is shown and swallowed. fileName may be replaced through ref.
        /// </summary>
        protected virtual string podepsatAOrazitkovatDokument(ref string fileName, cDokumentDMS cdoc)
        {
            string result = null;

            try {

                if (!this.UlozitOriginalniSoubor)
                {
                    bool _je_vystupni_format;
                    result = EloUtils.PodepsatAOrazitkovatDokument(cdoc, ref fileName, false, false, false, false, out _je_vystupni_format);
                }
                else
                    // pokud <fileName> je ve výstupním formátu, nastavíme cdoc.VystupniFormat na true
                    cdoc.VystupniFormat = CYVETO.Sys.Pdf.PdfWorker.IsInOutputFormat(fileName);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }

            return result;
        }


        /// <summary>
        /// After a successful save, starts a new acquisition and rebuilds the form for a further
        /// attachment to the same primary document.
        /// </summary>
        public void ItemUlozAPridej_Click(object ignored1, EventArgs ignored2)
        {
            if (Validate())
            {
                ProcessDokument();
                // ulozeniSelhalo is set by ProcessDokument; returning leaves the form and edfp as
                // they were.
                if (ulozeniSelhalo)
                    return;
                itemUlozOrUlozAPridej_Clicked = true;
                this.StartNewAcquiring();
                this.edfp = ((AgendaDokumentyElo)this.Agenda).ParamProPridaniPrilohy();
                // Forcing primaryContainerDone and clearing the active container and record makes
                // UpravitPodleParam take the new-attachment branch.
                this.edfp.primaryContainerDone = true;
                this.edfp.activeContainer = null;
                this.edfp.activeRecord = null;
                UpravitPodleParam();

                // Refreshed because UpravitPodleParam may have switched txtProNazev to the
                // attachment box.
                puvodniVygenerovaneJmeno = txtProNazev.Text;
            }
        }

        /// <summary>
        /// After a successful save, closes the hosting form, or disposes this control when there is
        /// none.
        /// </summary>
        public void ItemUloz_Click(object ignored1, EventArgs ignored2)
        {
            if (Validate())
            {
                ProcessDokument();
                if (ulozeniSelhalo)
                    return;
                itemUlozOrUlozAPridej_Clicked = true;
                if (Thisform != null)
                    Thisform.Close();
                else
                    this.Dispose();
            }
        }

        /// <summary>
        /// Metoda kontroluje elektronicky podpis dokumentu
        /// tato metoda je volána pokud je nastaven parametr KontrolovatElektronickyPodpis = true
        /// mela by byt soucasti nove vytvorene formulare frmDokumentyElo, ktery by dedil tuto tridu...
        /// </summary>
        /// <returns></returns>
        protected virtual bool kontrolaElektronickehoPodpis()
        {
            // With this base value, setting KontrolovatElektronickyPodpis makes ProcessDokument
            // skip the whole save while ulozeniSelhalo stays false.
            return false;
        }

        void ProcessDokument()
        {
            string wait = null;
            // Reset on every call, so the handlers see only this attempt's outcome.
            ulozeniSelhalo = false;
            try
            {
                wait = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Probíhá ukládání dokumentu...");
                EloDocument doc = null;
                BaseDocContainer container = null;

                bool kontrolovatPodpis = true;

                if (this.KontrolovatElektronickyPodpis)
                    kontrolovatPodpis = kontrolaElektronickehoPodpis();

                if (kontrolovatPodpis)
                {
                    try
                    {
                        // Disabled so a second click cannot start another save; the finally block
                        // re-enables it.
                        btnUloz.Enabled = false;
                        container = null;
                        cDokumentDMS cdoc = null;
                        // Fills cdoc and container by ref; the returned operation code is passed
                        // to SetContainerPrimaryOrActive at the end.
                        int operation = edfp.InitOperationCreateEditDocument(ref cdoc, ref container);

                        cdoc.VymazPriznakElPodpisuRazitkaVystupnihoFormatu();

                        // When the user kept the generated text, a fresh number is taken so it
                        // matches the rows present at save time.
                        if (kontrolovatJmeno && puvodniVygenerovaneJmeno == this.txtProNazev.Text)
                        {
                            container.Name = vratJmenoSPoradovymCislem(edfp.DocContainerTemplate.EntityName);
                        }
                        else
                        {
                            container.Name = txtProNazev.Text;
                        }

                        // container is used like a source for name and id
                        PopulateDocument populatorDocument = new PopulateDocument(PopulateDocument);
                        DMSUtilsServer.CheckinFile(cdoc, container, populatorDocument);

                        // uložení entity
                        bool primaryEntity = edfp.SaveAgendaPrimaryEntity();

                        // Errors from dispatch or from the callback are shown but do not mark the
                        // save as failed; the tree update still runs.
                        try {
                            if (this.ZaraditDoElVypravnyVisible)
                                CYVETO.AvisME.SpisovaSluzba.cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(this.ZaraditDoElVypravny, cdoc.ID, entity != null ? entity.ID : null, Session.Current.ID);

                            // volání delegate po podepsání, orazitkování, zařazení do el. výpravny a checkinu dokumentu do ELO
                            if (this.poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla != null)
                                if (this.poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla(this.Agenda.NadAgenda, ((AgendaDokumentyElo)this.Agenda).agendaPrimaryEntity, cdoc)) {
                                    ((MenuDokumentyElo)this.Agenda.AvMenu).ReadOnly = true;
                                    ((MenuDokumentyElo)this.Agenda.AvMenu).RefreshAlfaAgend();
                                }
                        } catch (Exception ex) {
                            CYVETOErrors.UserErrors(ex);
                        }

                        EloUtils.AktualizujStromDokumentu(primaryEntity, edfp, this.Agenda);

                        // create or edit
                        EloUtils.SetContainerPrimaryOrActive(edfp, container, operation, this.Agenda);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            if (doc != null && container != null)
                            {
                                container.RemoveDocument(doc);
                            }
                        }
                        catch { }
                        // Makes both click handlers return early, so the user's input stays on the
                        // form.
                        ulozeniSelhalo = true;
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                    }
                    finally
                    {
                        btnUloz.Enabled = true;
                    }
                }
            }
            finally
            {
                // Runs even when the signature check stops the save, so the wait window never
                // stays open.
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(wait);
            }
        }

        #endregion

        /// <summary>
        /// For example, a number of 3 and the entity "Smlouva" give "Dokument 3 k 'Smlouva'"; a
        /// null entity name gives empty quotes.
        /// </summary>
        private string vratJmenoSPoradovymCislem(string entityName)
        {
            nastavAktualniPoradiDokumentu();
            return "Dokument " + poradiDokumentu + " k '" + entityName + "'";
        }
    }
}
