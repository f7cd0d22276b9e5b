/*
 * Edits one VAT (DPH) register record, a cFaDPHZdroj, that belongs to a parent document described
 * by AgEvidenceDPH.DataForm, inside an agenda whose Operace string (ADD, EDIT, OLD, SAVE) steers
 * most branches. Nacti loads either the saved record or values prefilled from the parent, queries
 * the parent's per-rate amounts and the sums already registered, and narrows the VAT-rate lookup.
 * Choosing a rate then fills the base and VAT amounts and the operation lookups, and typing a base
 * recomputes VAT through the castkaChanged event. saveForm validates through checkControlOthers,
 * decides with uzavritEvidenciDPH whether the register can be closed, saves through
 * cFaDPHZdrojSingl_Proxy and refreshes list rows. The flag nacitam holds back recalculation while
 * Nacti fills the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.Prizpusobeni;
using CYVETO.MileRio;
using CYVETO.MileRio.Interfaces;
using CYVETO.WinControls.Basic;
using System.Data;
using System.Collections;
using CYVETO.AvisME.PodvojneUcetnictvi;
using CYVETO.AvisME.SharedClasses;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.AvisME.Obecne.PodAgendy
{
    /// <summary>
    /// Implements IDetailForm on top of frmUlozAPridej. btnUloz, btnZrus, DolniPanel, HorniPanel,
    /// ReadOnly, CheckControl and the ClosingForm event are used here without being declared, so
    /// they are inherited from that base form.
    /// </summary>
    public class frmPodAgendaEvidenceDPH : frmUlozAPridej, IDetailForm
    {
        #region IDetailForm Members
        /// <summary>
        /// List that saveForm asks to RefreshRow after a successful save. Nothing in this class
        /// assigns it, so the owner must set it before the first save; otherwise the refresh step
        /// fails after the proxy has already stored the record.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh;
        private AvLabel lblPoznamka;
        private AvTextBox txtPoznamka;
        /// <summary>
        /// The record being edited. It is created empty in the constructor, replaced by ClientLoad
        /// in Nacti when a uid is given, and recreated after Save and add. Its saved amounts are
        /// the baseline for spoctiZbyva and for the change checks in saveForm.
        /// </summary>
        private cFaDPHZdroj _cFaDPHZdroj;
        private AvLabel lblCastkaZaklad;
        private AvLabel lblZbyva;
        private AvLabel lblDuzp;
        private AvTextBoxDatum datDUZP;
        private AvTextBoxMoney txtZbyvaZaklad;
        private AvTextBoxMoney txtCastkaZaklad;
        private AvLabel lblCastkaDPH;
        private AvLabel lblZbyva_DPH;
        private AvTextBoxMoney txtZbyvaDPH;
        private AvTextBoxMoney txtCastkaDPH;
        private CiselnikSazbaDPHTyp ciselnikSazbaDPHTyp;
        private AvLabel lblTypDane;
        private AvTextBoxMoney txt_Z;
        private AvTextBoxMoney txt_Z_DPH;
        private AvTextBoxMoney txt_S;
        private AvTextBoxMoney txt_O;
        private AvTextBoxMoney txt_S_DPH;
        private AvTextBoxMoney txt_O_DPH;
        private AvLabel lbl_Z_DPH;
        private AvLabel lbl_S_DPH;
        private AvLabel lbl_Z;
        private AvLabel lbl_S;
        private AvLabel lbl_O;
        private AvGroupBox grpZaklad;
        private AvGroupBox grpDPH;
        private AvLabel lbl_O_DPH;
        /// <summary>
        /// The parent document's amounts per rate type, one row per typSazby with castka and DPH
        /// columns. Nacti loads it and only prepoctiCastky reads it.
        /// </summary>
        private DataTable dtCastkyDleSazebDPH;
        /// <summary>
        /// Sums already registered for the document, grouped by typSazby with castka and DPH
        /// columns. Nacti fills it for the whole document. checkControlOthers refills it with
        /// onlyDoklad and the edited record's id before the tolerance checks.
        /// </summary>
        private DataTable dtEvidenceDPHSpoctiEvidovanouCastku;
        private AvGroupBox grpSazbaDPH;
        private AvGroupBox grpSazbaZaklad;
        private AvTextBoxMoney txtZbyvaZalohaDPH;
        private AvTextBoxMoney txtZbyvaZalohaZaklad;
        private AvLabel lblCastkaCelkem;
        private AvTextBoxMoney txtCastkaCelkem;
        private CiselnikUTOperace ciselnikUTOperace;
        private CiselnikTypuDokladu ciselnikTypDokladu;
        private AvLabel lblOperace;
        private AvLabel lblTypDokladu;
        private CiselnikUTOperace ciselnikUTOperace_DPH;
        private CiselnikTypuDokladu ciselnikTypDokladu_DPH;
        private AvLabel lblOperace_DPH;
        private AvLabel lblTypDokladu_DPH;

        /// <summary>
        /// Display mode that Nacti chooses from the loaded record. Zaloha is used when the record
        /// has a source object id. Samovymereni is used when the source name equals
        /// cFaPrijatyDokladSamovymereniDPH; that check runs second, so it wins. Every other case is
        /// Normal. upravFormDleTypu lays the form out by this mode, and checkControlOthers skips
        /// all of its checks for Samovymereni.
        /// </summary>
        enum typFormulare
        {
            Normal,
            Zaloha,
            Samovymereni
        }
        /// <summary>
        /// Percentage of the rate that was selected before the current key change, stored by
        /// ciselnikSazbaDPHTyp_BeforeKeyChangeEvent. It is 0 when no rate row was selected.
        /// AfterKeyChange compares it with the new rate's percentage to decide whether an edited
        /// record's amounts get overwritten.
        /// </summary>
        private decimal sazba = 0;


        /// <summary>
        /// Description of the parent document: ids, type, tax direction, DUZP, period, totals and
        /// the JenSuma flag. The owner must assign it through the write-only DataForm property
        /// before Nacti is called, because almost every method reads it.
        /// </summary>
        private AgEvidenceDPH.DataForm _dataForm;
        public AgEvidenceDPH.DataForm DataForm
        {
            set { _dataForm = value; }
        }

        /// <summary>
        /// Signature for amount changes: castka is the typed amount, sazba the rate percentage, and
        /// zaklad is true when castka is a base rather than a VAT amount.
        /// </summary>
        private delegate void afterCastkaChanged(decimal castka, decimal sazba, bool zaklad);
        private event afterCastkaChanged castkaChanged;
        /// <summary>
        /// Raises castkaChanged only when a handler is attached. txtCastka_castkaChanged detaches
        /// itself while it runs, so a raise during that window does nothing.
        /// </summary>
        private void OnCastkaChanged(decimal castka, decimal sazba, bool zaklad)
        {
            if (castkaChanged != null)
                castkaChanged(castka, sazba, zaklad);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// DS zobrazovaný pro prohlížení v agenda panel
        /// </summary>
        private DataTable dtEvidovaneDPH = new DataTable();
        /// <summary>
        /// promenna pro naceteni hodnot nad detail - true 
        /// </summary>
        private bool nacitam = false;
        /// <summary>
        /// promenna udavajici, zda se ma ukoncovat formular - pokud ma byt ukoncen, je v promenne hodnota true
        /// </summary>
        private bool evidenceDPH = false;
        /// <summary>
        /// promenna s rozdilem mezi zalohou se zakladem
        /// </summary>
        private decimal rozdilZalohaZaklad = 0;
        /// <summary>
        /// promenna s rozdilem mezi zakladem DPH
        /// </summary>
        private decimal rozdilZalohaDPH = 0;
        /// <summary>
        /// promenna s rozdilem mezi zakladem a zakladem DPH
        /// </summary>
        private decimal rozdilZaloh = 0;
        /// <summary>
        /// Base and VAT already registered for the document. Nacti sums them only in JenSuma mode,
        /// and spoctiZbyva and the JenSuma branch of the rate change subtract them from the
        /// document totals. checkControlOthers declares locals with the same names, so its sums
        /// never touch these fields.
        /// </summary>
        private decimal _sumEvidovanoCastka = 0;
        private decimal _sumEvidovanoDPH = 0;
        /// <summary>
        /// Reset to Normal at the start of every Nacti, so a record that was in advance mode does
        /// not carry that mode into a new one.
        /// </summary>
        private typFormulare _typFormulare = typFormulare.Normal;
        /// <summary>
        /// datDUZP_DateChanged sets these in EDIT only: obdobiOld keeps the saved period string,
        /// and obdobiChanged tells whether the new DUZP maps to a different period. Both are passed
        /// to Save unchanged.
        /// </summary>
        private bool obdobiChanged = false;
        private string obdobiOld = null;
        /// <summary>
        /// promenna urcujici, zda se pri ulozeni ma provest prepocet evidence DPH 
        /// </summary>
        private bool typDaneChanged = false;
        /// <summary>
        /// saveForm computes these for EDIT only by comparing the loaded entity with the form.
        /// Their OR becomes oznacitPrepocet, which ADD always sets to true and which is passed to
        /// Save.
        /// </summary>
        private bool zakladChanged = false;
        private bool dphChanged = false;
        private bool oznacitPrepocet = false;
        private bool bDetailOnly = false;
        #endregion
        /// <summary>
        /// agenda is the sub-agenda this detail runs in, and its Operace string drives the form.
        /// m_MainAgenda is that agenda's NadAgenda. It receives error reports and has its current
        /// row refreshed after a save, and it stays null when the agenda has no parent.
        /// </summary>
        PraAgenda agenda = null;
        PraAgenda m_MainAgenda = null;
        public frmPodAgendaEvidenceDPH(PraAgenda agenda):base(agenda)
        {
            // Runs first because every later step touches controls that are created here.
            InitializeComponent();

            // The closing handler sets Operace back to OLD whenever the form closes, so the agenda
            // is never left in ADD or EDIT.
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(frmPodAgendaEvidenceDPH_ClosingForm);
            // Attached once here. txtCastka_castkaChanged detaches itself only for the duration of
            // its own recalculation.
            castkaChanged += new afterCastkaChanged(txtCastka_castkaChanged);
            // NactiPrava needs the controls from InitializeComponent because it assigns permission
            // keys to them before CheckSecurity runs.
            NactiPrava();

            this.agenda = agenda;
            if (this.agenda.NadAgenda != null)
                m_MainAgenda = this.agenda.NadAgenda;
            // In a new instance the field is always null at this point, so an empty entity bound
            // to the current session is created. Nacti replaces it when a saved record is opened.
            if (_cFaDPHZdroj == null)
                _cFaDPHZdroj = new cFaDPHZdroj(Session.Current.ID);

            // Aktual is switched off only when the agenda opens in OLD, the browse state. In ADD
            // and EDIT the rate lookup keeps the Aktual restriction.
            if (!agenda.Operace.Equals("OLD"))
                ciselnikSazbaDPHTyp.Aktual = true;
            else
                ciselnikSazbaDPHTyp.Aktual = false;

            // The two items of the save button are wired here rather than in InitializeComponent.
            // Both go through saveForm and differ only in what happens after a successful save.
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);

            ciselnikUTOperace.Aktual = true;
            ciselnikUTOperace_DPH.Aktual = true;

            ciselnikUTOperace.TypyDokladu = true;                       // evidence DPH lze plnit Pouze z typu dokladu
            ciselnikUTOperace_DPH.TypyDokladu = true;                  // evidence DPH lze plnit Pouze z typu dokladu

            ciselnikUTOperace.UctyEvidenceDPH = true;                   // evidence DPH lze plnit Pouze s operací s volbou účty z evidence DPH
            ciselnikUTOperace_DPH.UctyEvidenceDPH = true;              // evidence DPH lze plnit Pouze s operací s volbou účty z evidence DPH

            // ReadLookups comes from the base form and runs last, after every lookup flag above
            // has been set.
            ReadLookups();
        }

        void frmPodAgendaEvidenceDPH_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            agenda.Operace = "OLD";
        }
        public bool DetailOnly
        {
            get { return bDetailOnly; }
            set { bDetailOnly = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a DUZP and rate row, a base group (grpZaklad) and a VAT group
        /// (grpDPH) each with amount, remaining and lookup controls, two rate groups with boxes for
        /// the O, S and Z rate types, a total, and a note. All amount boxes and lookups start
        /// disabled, and the rate-change handler enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPoznamka = new AvLabel();
            this.txtPoznamka = new AvTextBox();
            this.txtCastkaZaklad = new AvTextBoxMoney();
            this.datDUZP = new AvTextBoxDatum();
            this.lblDuzp = new AvLabel();
            this.lblCastkaZaklad = new AvLabel();
            this.lblZbyva = new AvLabel();
            this.txtZbyvaZaklad = new AvTextBoxMoney();
            this.txtCastkaDPH = new AvTextBoxMoney();
            this.lblCastkaDPH = new AvLabel();
            this.txtZbyvaDPH = new AvTextBoxMoney();
            this.lblZbyva_DPH = new AvLabel();
            this.ciselnikSazbaDPHTyp = new CiselnikSazbaDPHTyp();
            this.lblTypDane = new AvLabel();
            this.txt_O_DPH = new AvTextBoxMoney();
            this.txt_S_DPH = new AvTextBoxMoney();
            this.txt_Z_DPH = new AvTextBoxMoney();
            this.txt_O = new AvTextBoxMoney();
            this.txt_S = new AvTextBoxMoney();
            this.txt_Z = new AvTextBoxMoney();
            this.lbl_O = new AvLabel();
            this.lbl_S = new AvLabel();
            this.lbl_Z = new AvLabel();
            this.lbl_S_DPH = new AvLabel();
            this.lbl_Z_DPH = new AvLabel();
            this.grpZaklad = new AvGroupBox();
            this.ciselnikUTOperace = new CiselnikUTOperace();
            this.ciselnikTypDokladu = new CiselnikTypuDokladu();
            this.lblOperace = new AvLabel();
            this.lblTypDokladu = new AvLabel();
            this.txtZbyvaZalohaZaklad = new AvTextBoxMoney();
            this.grpSazbaZaklad = new AvGroupBox();
            this.grpDPH = new AvGroupBox();
            this.ciselnikUTOperace_DPH = new CiselnikUTOperace();
            this.ciselnikTypDokladu_DPH = new CiselnikTypuDokladu();
            this.lblOperace_DPH = new AvLabel();
            this.txtZbyvaZalohaDPH = new AvTextBoxMoney();
            this.lblTypDokladu_DPH = new AvLabel();
            this.grpSazbaDPH = new AvGroupBox();
            this.lbl_O_DPH = new AvLabel();
            this.txtCastkaCelkem = new AvTextBoxMoney();
            this.lblCastkaCelkem = new AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.grpZaklad.SuspendLayout();
            this.grpSazbaZaklad.SuspendLayout();
            this.grpDPH.SuspendLayout();
            this.grpSazbaDPH.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(118, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(243, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 369);
            this.DolniPanel.Size = new System.Drawing.Size(436, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.BackColor = System.Drawing.SystemColors.Control;
            this.HorniPanel.Controls.Add(this.lblCastkaCelkem);
            this.HorniPanel.Controls.Add(this.grpSazbaZaklad);
            this.HorniPanel.Controls.Add(this.grpSazbaDPH);
            this.HorniPanel.Controls.Add(this.txtCastkaCelkem);
            this.HorniPanel.Controls.Add(this.lblPoznamka);
            this.HorniPanel.Controls.Add(this.txtPoznamka);
            this.HorniPanel.Controls.Add(this.lblTypDane);
            this.HorniPanel.Controls.Add(this.grpZaklad);
            this.HorniPanel.Controls.Add(this.grpDPH);
            this.HorniPanel.Controls.Add(this.ciselnikSazbaDPHTyp);
            this.HorniPanel.Controls.Add(this.datDUZP);
            this.HorniPanel.Controls.Add(this.lblDuzp);
            this.HorniPanel.Size = new System.Drawing.Size(436, 369);
            this.HorniPanel.TabIndex = 0;
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.GuidProText = "SO.lbl_Popis";
            this.lblPoznamka.Location = new System.Drawing.Point(6, 307);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(60, 13);
            this.lblPoznamka.TabIndex = 16;
            this.lblPoznamka.Text = "Poznámka:";
            // 
            // txtPoznamka
            // 
            this.txtPoznamka.AcceptsReturn = true;
            this.txtPoznamka.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPoznamka.Location = new System.Drawing.Point(89, 307);
            this.txtPoznamka.MaxLength = 256;
            this.txtPoznamka.Multiline = true;
            this.txtPoznamka.Name = "txtPoznamka";
            this.txtPoznamka.NenastavovatNahodnouHodnotu = false;
            this.txtPoznamka.ObjektVyplneneHodnoty = null;
            this.txtPoznamka.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPoznamka.Size = new System.Drawing.Size(342, 54);
            this.txtPoznamka.TabIndex = 5;
            // 
            // txtCastkaZaklad
            // 
            this.txtCastkaZaklad.Enabled = false;
            this.txtCastkaZaklad.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtCastkaZaklad.IsZeroValid = true;
            this.txtCastkaZaklad.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtCastkaZaklad.Location = new System.Drawing.Point(86, 19);
            this.txtCastkaZaklad.Name = "txtCastkaZaklad";
            this.txtCastkaZaklad.NenastavovatNahodnouHodnotu = false;
            this.txtCastkaZaklad.ObjektVyplneneHodnoty = null;
            this.txtCastkaZaklad.OddelovacTisicu = " ";
            this.txtCastkaZaklad.Povinne = true;
            this.txtCastkaZaklad.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtCastkaZaklad.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaZaklad.TabIndex = 0;
            this.txtCastkaZaklad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCastkaZaklad.TextChanged += new System.EventHandler(this.txtCastkaZaklad_TextChanged);
            // 
            // datDUZP
            // 
            this.datDUZP.DalsiWhere = null;
            this.datDUZP.Enabled = false;
            this.datDUZP.Location = new System.Drawing.Point(89, 40);
            this.datDUZP.MenuAgendy = null;
            this.datDUZP.ModAddParams = false;
            this.datDUZP.Name = "datDUZP";
            this.datDUZP.NenastavovatNahodnouHodnotu = false;
            this.datDUZP.ObjektVyplneneHodnoty = null;
            this.datDUZP.PictureBoxProNevyplneny = null;
            this.datDUZP.Povinne = true;
            this.datDUZP.ReadOnly = false;
            this.datDUZP.Size = new System.Drawing.Size(87, 21);
            this.datDUZP.TabIndex = 1;
            this.datDUZP.VsechnyVyrazy = false;
            this.datDUZP.DateChanged += new System.EventHandler(this.datDUZP_DateChanged);
            // 
            // lblDuzp
            // 
            this.lblDuzp.GuidProText = "SO.lbl_Popis";
            this.lblDuzp.Location = new System.Drawing.Point(15, 40);
            this.lblDuzp.Name = "lblDuzp";
            this.lblDuzp.Size = new System.Drawing.Size(40, 13);
            this.lblDuzp.TabIndex = 14;
            this.lblDuzp.Text = "DUZP:";
            // 
            // lblCastkaZaklad
            // 
            this.lblCastkaZaklad.GuidProText = "SO.lbl_Popis";
            this.lblCastkaZaklad.Location = new System.Drawing.Point(3, 19);
            this.lblCastkaZaklad.Name = "lblCastkaZaklad";
            this.lblCastkaZaklad.Size = new System.Drawing.Size(77, 13);
            this.lblCastkaZaklad.TabIndex = 13;
            this.lblCastkaZaklad.Text = "Částka základ:";
            // 
            // lblZbyva
            // 
            this.lblZbyva.GuidProText = "SO.lbl_Popis";
            this.lblZbyva.Location = new System.Drawing.Point(3, 45);
            this.lblZbyva.Name = "lblZbyva";
            this.lblZbyva.Size = new System.Drawing.Size(77, 13);
            this.lblZbyva.TabIndex = 15;
            this.lblZbyva.Text = "Zbývá celkem:";
            // 
            // txtZbyvaZaklad
            // 
            this.txtZbyvaZaklad.Enabled = false;
            this.txtZbyvaZaklad.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtZbyvaZaklad.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtZbyvaZaklad.Location = new System.Drawing.Point(86, 45);
            this.txtZbyvaZaklad.Name = "txtZbyvaZaklad";
            this.txtZbyvaZaklad.NenastavovatNahodnouHodnotu = false;
            this.txtZbyvaZaklad.ObjektVyplneneHodnoty = null;
            this.txtZbyvaZaklad.OddelovacTisicu = " ";
            this.txtZbyvaZaklad.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtZbyvaZaklad.Size = new System.Drawing.Size(100, 20);
            this.txtZbyvaZaklad.TabIndex = 1;
            this.txtZbyvaZaklad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCastkaDPH
            // 
            this.txtCastkaDPH.Enabled = false;
            this.txtCastkaDPH.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtCastkaDPH.IsZeroValid = true;
            this.txtCastkaDPH.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtCastkaDPH.Location = new System.Drawing.Point(82, 19);
            this.txtCastkaDPH.Name = "txtCastkaDPH";
            this.txtCastkaDPH.NenastavovatNahodnouHodnotu = false;
            this.txtCastkaDPH.ObjektVyplneneHodnoty = null;
            this.txtCastkaDPH.OddelovacTisicu = " ";
            this.txtCastkaDPH.Povinne = true;
            this.txtCastkaDPH.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtCastkaDPH.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaDPH.TabIndex = 0;
            this.txtCastkaDPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCastkaDPH.TextChanged += new System.EventHandler(this.txtCastkaDPH_TextChanged);
            // 
            // lblCastkaDPH
            // 
            this.lblCastkaDPH.GuidProText = "SO.lbl_Popis";
            this.lblCastkaDPH.Location = new System.Drawing.Point(7, 19);
            this.lblCastkaDPH.Name = "lblCastkaDPH";
            this.lblCastkaDPH.Size = new System.Drawing.Size(69, 13);
            this.lblCastkaDPH.TabIndex = 18;
            this.lblCastkaDPH.Text = "Částka DPH:";
            // 
            // txtZbyvaDPH
            // 
            this.txtZbyvaDPH.Enabled = false;
            this.txtZbyvaDPH.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtZbyvaDPH.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtZbyvaDPH.Location = new System.Drawing.Point(82, 45);
            this.txtZbyvaDPH.Name = "txtZbyvaDPH";
            this.txtZbyvaDPH.NenastavovatNahodnouHodnotu = false;
            this.txtZbyvaDPH.ObjektVyplneneHodnoty = null;
            this.txtZbyvaDPH.OddelovacTisicu = " ";
            this.txtZbyvaDPH.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtZbyvaDPH.Size = new System.Drawing.Size(100, 20);
            this.txtZbyvaDPH.TabIndex = 1;
            this.txtZbyvaDPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblZbyva_DPH
            // 
            this.lblZbyva_DPH.AutoSize = false;
            this.lblZbyva_DPH.GuidProText = "SO.lbl_Popis";
            this.lblZbyva_DPH.Location = new System.Drawing.Point(7, 45);
            this.lblZbyva_DPH.Name = "lblZbyva_DPH";
            this.lblZbyva_DPH.Size = new System.Drawing.Size(77, 13);
            this.lblZbyva_DPH.TabIndex = 20;
            this.lblZbyva_DPH.Text = "Zbývá celkem:";
            this.lblZbyva_DPH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ciselnikSazbaDPHTyp
            // 
            this.ciselnikSazbaDPHTyp.DalsiWhere = null;
            this.ciselnikSazbaDPHTyp.Display = "";
            this.ciselnikSazbaDPHTyp.DisplayWidth = 80;
            this.ciselnikSazbaDPHTyp.FillText = true;
            this.ciselnikSazbaDPHTyp.JsemVeFiltru = false;
            this.ciselnikSazbaDPHTyp.Key = null;
            this.ciselnikSazbaDPHTyp.Location = new System.Drawing.Point(89, 16);
            this.ciselnikSazbaDPHTyp.MaxLength = 32767;
            this.ciselnikSazbaDPHTyp.MenuAgendy = null;
            this.ciselnikSazbaDPHTyp.ModAddParams = false;
            this.ciselnikSazbaDPHTyp.MultiCiselnikVSestave = null;
            this.ciselnikSazbaDPHTyp.Name = "ciselnikSazbaDPHTyp";
            this.ciselnikSazbaDPHTyp.NenastavovatNahodnouHodnotu = false;
            this.ciselnikSazbaDPHTyp.ObjektVyplneneHodnoty = null;
            this.ciselnikSazbaDPHTyp.ParametryProAgendu = null;
            this.ciselnikSazbaDPHTyp.PictureBoxProNevyplneny = null;
            this.ciselnikSazbaDPHTyp.PolozkaContextMenu = null;
            this.ciselnikSazbaDPHTyp.Povinne = true;
            this.ciselnikSazbaDPHTyp.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikSazbaDPHTyp.Size = new System.Drawing.Size(313, 24);
            this.ciselnikSazbaDPHTyp.TabIndex = 0;
            this.ciselnikSazbaDPHTyp.VsechnyVyrazy = false;
            this.ciselnikSazbaDPHTyp.Where = null;
            this.ciselnikSazbaDPHTyp.WHEre = null;
            this.ciselnikSazbaDPHTyp.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnikSazbaDPHTyp_AfterKeyChangeEvent);
            this.ciselnikSazbaDPHTyp.BeforeKeyChangeEvent += new AvCiselnik.RetKeyChangeEventHandler(this.ciselnikSazbaDPHTyp_BeforeKeyChangeEvent);
            // 
            // lblTypDane
            // 
            this.lblTypDane.GuidProText = "";
            this.lblTypDane.Location = new System.Drawing.Point(15, 16);
            this.lblTypDane.Name = "lblTypDane";
            this.lblTypDane.Size = new System.Drawing.Size(55, 13);
            this.lblTypDane.TabIndex = 12;
            this.lblTypDane.Text = "Typ daně:";
            // 
            // txt_O_DPH
            // 
            this.txt_O_DPH.Enabled = false;
            this.txt_O_DPH.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txt_O_DPH.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txt_O_DPH.Location = new System.Drawing.Point(82, 19);
            this.txt_O_DPH.Name = "txt_O_DPH";
            this.txt_O_DPH.NenastavovatNahodnouHodnotu = false;
            this.txt_O_DPH.ObjektVyplneneHodnoty = null;
            this.txt_O_DPH.OddelovacTisicu = " ";
            this.txt_O_DPH.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txt_O_DPH.Size = new System.Drawing.Size(100, 20);
            this.txt_O_DPH.TabIndex = 2;
            this.txt_O_DPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_S_DPH
            // 
            this.txt_S_DPH.Enabled = false;
            this.txt_S_DPH.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txt_S_DPH.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txt_S_DPH.Location = new System.Drawing.Point(82, 45);
            this.txt_S_DPH.Name = "txt_S_DPH";
            this.txt_S_DPH.NenastavovatNahodnouHodnotu = false;
            this.txt_S_DPH.ObjektVyplneneHodnoty = null;
            this.txt_S_DPH.OddelovacTisicu = " ";
            this.txt_S_DPH.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txt_S_DPH.Size = new System.Drawing.Size(100, 20);
            this.txt_S_DPH.TabIndex = 3;
            this.txt_S_DPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Z_DPH
            // 
            this.txt_Z_DPH.Enabled = false;
            this.txt_Z_DPH.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txt_Z_DPH.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txt_Z_DPH.Location = new System.Drawing.Point(82, 71);
            this.txt_Z_DPH.Name = "txt_Z_DPH";
            this.txt_Z_DPH.NenastavovatNahodnouHodnotu = false;
            this.txt_Z_DPH.ObjektVyplneneHodnoty = null;
            this.txt_Z_DPH.OddelovacTisicu = " ";
            this.txt_Z_DPH.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txt_Z_DPH.Size = new System.Drawing.Size(100, 20);
            this.txt_Z_DPH.TabIndex = 4;
            this.txt_Z_DPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_O
            // 
            this.txt_O.Enabled = false;
            this.txt_O.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txt_O.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txt_O.Location = new System.Drawing.Point(84, 19);
            this.txt_O.Name = "txt_O";
            this.txt_O.NenastavovatNahodnouHodnotu = false;
            this.txt_O.ObjektVyplneneHodnoty = null;
            this.txt_O.OddelovacTisicu = " ";
            this.txt_O.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txt_O.Size = new System.Drawing.Size(100, 20);
            this.txt_O.TabIndex = 2;
            this.txt_O.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_S
            // 
            this.txt_S.Enabled = false;
            this.txt_S.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txt_S.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txt_S.Location = new System.Drawing.Point(84, 45);
            this.txt_S.Name = "txt_S";
            this.txt_S.NenastavovatNahodnouHodnotu = false;
            this.txt_S.ObjektVyplneneHodnoty = null;
            this.txt_S.OddelovacTisicu = " ";
            this.txt_S.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txt_S.Size = new System.Drawing.Size(100, 20);
            this.txt_S.TabIndex = 3;
            this.txt_S.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_Z
            // 
            this.txt_Z.Enabled = false;
            this.txt_Z.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txt_Z.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txt_Z.Location = new System.Drawing.Point(84, 71);
            this.txt_Z.Name = "txt_Z";
            this.txt_Z.NenastavovatNahodnouHodnotu = false;
            this.txt_Z.ObjektVyplneneHodnoty = null;
            this.txt_Z.OddelovacTisicu = " ";
            this.txt_Z.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txt_Z.Size = new System.Drawing.Size(100, 20);
            this.txt_Z.TabIndex = 4;
            this.txt_Z.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_O
            // 
            this.lbl_O.GuidProText = "SO.lbl_Popis";
            this.lbl_O.Location = new System.Drawing.Point(1, 19);
            this.lbl_O.Name = "lbl_O";
            this.lbl_O.Size = new System.Drawing.Size(70, 13);
            this.lbl_O.TabIndex = 16;
            this.lbl_O.Text = "Osvobozeno:";
            // 
            // lbl_S
            // 
            this.lbl_S.GuidProText = "SO.lbl_Popis";
            this.lbl_S.Location = new System.Drawing.Point(1, 44);
            this.lbl_S.Name = "lbl_S";
            this.lbl_S.Size = new System.Drawing.Size(50, 13);
            this.lbl_S.TabIndex = 16;
            this.lbl_S.Text = "Snížená:";
            // 
            // lbl_Z
            // 
            this.lbl_Z.GuidProText = "SO.lbl_Popis";
            this.lbl_Z.Location = new System.Drawing.Point(1, 70);
            this.lbl_Z.Name = "lbl_Z";
            this.lbl_Z.Size = new System.Drawing.Size(53, 13);
            this.lbl_Z.TabIndex = 16;
            this.lbl_Z.Text = "Základní:";
            // 
            // lbl_S_DPH
            // 
            this.lbl_S_DPH.GuidProText = "SO.lbl_Popis";
            this.lbl_S_DPH.Location = new System.Drawing.Point(6, 45);
            this.lbl_S_DPH.Name = "lbl_S_DPH";
            this.lbl_S_DPH.Size = new System.Drawing.Size(50, 13);
            this.lbl_S_DPH.TabIndex = 16;
            this.lbl_S_DPH.Text = "Snížená:";
            // 
            // lbl_Z_DPH
            // 
            this.lbl_Z_DPH.GuidProText = "SO.lbl_Popis";
            this.lbl_Z_DPH.Location = new System.Drawing.Point(6, 71);
            this.lbl_Z_DPH.Name = "lbl_Z_DPH";
            this.lbl_Z_DPH.Size = new System.Drawing.Size(53, 13);
            this.lbl_Z_DPH.TabIndex = 16;
            this.lbl_Z_DPH.Text = "Základní:";
            // 
            // grpZaklad
            // 
            this.grpZaklad.Controls.Add(this.ciselnikUTOperace);
            this.grpZaklad.Controls.Add(this.ciselnikTypDokladu);
            this.grpZaklad.Controls.Add(this.lblOperace);
            this.grpZaklad.Controls.Add(this.lblTypDokladu);
            this.grpZaklad.Controls.Add(this.lblCastkaZaklad);
            this.grpZaklad.Controls.Add(this.lblZbyva);
            this.grpZaklad.Controls.Add(this.txtCastkaZaklad);
            this.grpZaklad.Controls.Add(this.txtZbyvaZalohaZaklad);
            this.grpZaklad.Controls.Add(this.txtZbyvaZaklad);
            this.grpZaklad.Location = new System.Drawing.Point(3, 67);
            this.grpZaklad.Name = "grpZaklad";
            this.grpZaklad.Size = new System.Drawing.Size(211, 129);
            this.grpZaklad.TabIndex = 0;
            this.grpZaklad.TabStop = false;
            this.grpZaklad.Text = "Základ na dokladu";
            // 
            // ciselnikUTOperace
            // 
            this.ciselnikUTOperace.BezNasledneOperace = false;
            this.ciselnikUTOperace.CModul_id = null;
            this.ciselnikUTOperace.CSazbaDPHTyp_id = null;
            this.ciselnikUTOperace.DalsiWhere = null;
            this.ciselnikUTOperace.Display = "";
            this.ciselnikUTOperace.DisplayWidth = 80;
            this.ciselnikUTOperace.Enabled = false;
            this.ciselnikUTOperace.FillText = true;
            this.ciselnikUTOperace.JsemVeFiltru = false;
            this.ciselnikUTOperace.Key = null;
            this.ciselnikUTOperace.Location = new System.Drawing.Point(86, 96);
            this.ciselnikUTOperace.MaxLength = 32767;
            this.ciselnikUTOperace.MenuAgendy = null;
            this.ciselnikUTOperace.ModAddParams = false;
            this.ciselnikUTOperace.MultiCiselnikVSestave = null;
            this.ciselnikUTOperace.Name = "ciselnikUTOperace";
            this.ciselnikUTOperace.NenastavovatNahodnouHodnotu = false;
            this.ciselnikUTOperace.ObjektVyplneneHodnoty = null;
            this.ciselnikUTOperace.ParametryProAgendu = null;
            this.ciselnikUTOperace.PictureBoxProNevyplneny = null;
            this.ciselnikUTOperace.PolozkaContextMenu = null;
            this.ciselnikUTOperace.PopisekVisible = false;
            this.ciselnikUTOperace.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikUTOperace.Size = new System.Drawing.Size(100, 20);
            this.ciselnikUTOperace.TabIndex = 29;
            this.ciselnikUTOperace.TypyDokladu = false;
            this.ciselnikUTOperace.UctyEvidenceDPH = false;
            this.ciselnikUTOperace.VolnaOperace = false;
            this.ciselnikUTOperace.VsechnyVyrazy = false;
            this.ciselnikUTOperace.Where = null;
            this.ciselnikUTOperace.WHEre = null;
            this.ciselnikUTOperace.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnikUTOperace_AfterKeyChangeEvent);
            // 
            // ciselnikTypDokladu
            // 
            this.ciselnikTypDokladu.ChciUcOperace = false;
            this.ciselnikTypDokladu.ChciUtOperace = false;
            this.ciselnikTypDokladu.DalsiWhere = null;
            this.ciselnikTypDokladu.Display = "";
            this.ciselnikTypDokladu.DisplayWidth = 80;
            this.ciselnikTypDokladu.Enabled = false;
            this.ciselnikTypDokladu.FillText = true;
            this.ciselnikTypDokladu.ForFrmEMPredkontace = false;
            this.ciselnikTypDokladu.JsemVeFiltru = false;
            this.ciselnikTypDokladu.Key = null;
            this.ciselnikTypDokladu.Location = new System.Drawing.Point(86, 70);
            this.ciselnikTypDokladu.MaxLength = 32767;
            this.ciselnikTypDokladu.MenuAgendy = null;
            this.ciselnikTypDokladu.ModAddParams = false;
            this.ciselnikTypDokladu.MultiCiselnikVSestave = null;
            this.ciselnikTypDokladu.Name = "ciselnikTypDokladu";
            this.ciselnikTypDokladu.NenastavovatNahodnouHodnotu = false;
            this.ciselnikTypDokladu.ObjektVyplneneHodnoty = null;
            this.ciselnikTypDokladu.ParametryProAgendu = null;
            this.ciselnikTypDokladu.PictureBoxProNevyplneny = null;
            this.ciselnikTypDokladu.PolozkaContextMenu = null;
            this.ciselnikTypDokladu.PopisekVisible = false;
            this.ciselnikTypDokladu.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikTypDokladu.Size = new System.Drawing.Size(100, 20);
            this.ciselnikTypDokladu.TabIndex = 28;
            this.ciselnikTypDokladu.VsechnyVyrazy = false;
            this.ciselnikTypDokladu.Where = null;
            this.ciselnikTypDokladu.WHEre = null;
            this.ciselnikTypDokladu.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnikTypDokladu_AfterKeyChangeEvent);
            // 
            // lblOperace
            // 
            this.lblOperace.GuidProText = "SO.lbl_Popis";
            this.lblOperace.Location = new System.Drawing.Point(3, 96);
            this.lblOperace.Name = "lblOperace";
            this.lblOperace.Size = new System.Drawing.Size(51, 13);
            this.lblOperace.TabIndex = 27;
            this.lblOperace.Text = "Operace:";
            // 
            // lblTypDokladu
            // 
            this.lblTypDokladu.GuidProText = "SO.lbl_Popis";
            this.lblTypDokladu.Location = new System.Drawing.Point(3, 70);
            this.lblTypDokladu.Name = "lblTypDokladu";
            this.lblTypDokladu.Size = new System.Drawing.Size(69, 13);
            this.lblTypDokladu.TabIndex = 26;
            this.lblTypDokladu.Text = "Typ dokladu:";
            // 
            // txtZbyvaZalohaZaklad
            // 
            this.txtZbyvaZalohaZaklad.BackColor = System.Drawing.SystemColors.Window;
            this.txtZbyvaZalohaZaklad.Enabled = false;
            this.txtZbyvaZalohaZaklad.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtZbyvaZalohaZaklad.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtZbyvaZalohaZaklad.Location = new System.Drawing.Point(86, 45);
            this.txtZbyvaZalohaZaklad.Name = "txtZbyvaZalohaZaklad";
            this.txtZbyvaZalohaZaklad.NenastavovatNahodnouHodnotu = false;
            this.txtZbyvaZalohaZaklad.ObjektVyplneneHodnoty = null;
            this.txtZbyvaZalohaZaklad.OddelovacTisicu = " ";
            this.txtZbyvaZalohaZaklad.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtZbyvaZalohaZaklad.Size = new System.Drawing.Size(100, 20);
            this.txtZbyvaZalohaZaklad.TabIndex = 25;
            this.txtZbyvaZalohaZaklad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpSazbaZaklad
            // 
            this.grpSazbaZaklad.Controls.Add(this.txt_O);
            this.grpSazbaZaklad.Controls.Add(this.lbl_O);
            this.grpSazbaZaklad.Controls.Add(this.lbl_S);
            this.grpSazbaZaklad.Controls.Add(this.txt_S);
            this.grpSazbaZaklad.Controls.Add(this.lbl_Z);
            this.grpSazbaZaklad.Controls.Add(this.txt_Z);
            this.grpSazbaZaklad.Location = new System.Drawing.Point(3, 202);
            this.grpSazbaZaklad.Name = "grpSazbaZaklad";
            this.grpSazbaZaklad.Size = new System.Drawing.Size(211, 99);
            this.grpSazbaZaklad.TabIndex = 22;
            this.grpSazbaZaklad.TabStop = false;
            this.grpSazbaZaklad.Text = "Sazba";
            // 
            // grpDPH
            // 
            this.grpDPH.Controls.Add(this.ciselnikUTOperace_DPH);
            this.grpDPH.Controls.Add(this.lblCastkaDPH);
            this.grpDPH.Controls.Add(this.ciselnikTypDokladu_DPH);
            this.grpDPH.Controls.Add(this.txtCastkaDPH);
            this.grpDPH.Controls.Add(this.lblOperace_DPH);
            this.grpDPH.Controls.Add(this.txtZbyvaZalohaDPH);
            this.grpDPH.Controls.Add(this.lblTypDokladu_DPH);
            this.grpDPH.Controls.Add(this.txtZbyvaDPH);
            this.grpDPH.Controls.Add(this.lblZbyva_DPH);
            this.grpDPH.Location = new System.Drawing.Point(220, 67);
            this.grpDPH.Name = "grpDPH";
            this.grpDPH.Size = new System.Drawing.Size(211, 129);
            this.grpDPH.TabIndex = 3;
            this.grpDPH.TabStop = false;
            this.grpDPH.Text = "DPH na dokladu";
            // 
            // ciselnikUTOperace_DPH
            // 
            this.ciselnikUTOperace_DPH.BezNasledneOperace = false;
            this.ciselnikUTOperace_DPH.CModul_id = null;
            this.ciselnikUTOperace_DPH.CSazbaDPHTyp_id = null;
            this.ciselnikUTOperace_DPH.DalsiWhere = null;
            this.ciselnikUTOperace_DPH.Display = "";
            this.ciselnikUTOperace_DPH.DisplayWidth = 80;
            this.ciselnikUTOperace_DPH.Enabled = false;
            this.ciselnikUTOperace_DPH.FillText = true;
            this.ciselnikUTOperace_DPH.JsemVeFiltru = false;
            this.ciselnikUTOperace_DPH.Key = null;
            this.ciselnikUTOperace_DPH.Location = new System.Drawing.Point(82, 97);
            this.ciselnikUTOperace_DPH.MaxLength = 32767;
            this.ciselnikUTOperace_DPH.MenuAgendy = null;
            this.ciselnikUTOperace_DPH.ModAddParams = false;
            this.ciselnikUTOperace_DPH.MultiCiselnikVSestave = null;
            this.ciselnikUTOperace_DPH.Name = "ciselnikUTOperace_DPH";
            this.ciselnikUTOperace_DPH.NenastavovatNahodnouHodnotu = false;
            this.ciselnikUTOperace_DPH.ObjektVyplneneHodnoty = null;
            this.ciselnikUTOperace_DPH.ParametryProAgendu = null;
            this.ciselnikUTOperace_DPH.PictureBoxProNevyplneny = null;
            this.ciselnikUTOperace_DPH.PolozkaContextMenu = null;
            this.ciselnikUTOperace_DPH.PopisekVisible = false;
            this.ciselnikUTOperace_DPH.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikUTOperace_DPH.Size = new System.Drawing.Size(100, 20);
            this.ciselnikUTOperace_DPH.TabIndex = 33;
            this.ciselnikUTOperace_DPH.TypyDokladu = false;
            this.ciselnikUTOperace_DPH.UctyEvidenceDPH = false;
            this.ciselnikUTOperace_DPH.VolnaOperace = false;
            this.ciselnikUTOperace_DPH.VsechnyVyrazy = false;
            this.ciselnikUTOperace_DPH.Where = null;
            this.ciselnikUTOperace_DPH.WHEre = null;
            this.ciselnikUTOperace_DPH.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnikUTOperace_DPH_AfterKeyChangeEvent);
            // 
            // ciselnikTypDokladu_DPH
            // 
            this.ciselnikTypDokladu_DPH.ChciUcOperace = false;
            this.ciselnikTypDokladu_DPH.ChciUtOperace = false;
            this.ciselnikTypDokladu_DPH.DalsiWhere = null;
            this.ciselnikTypDokladu_DPH.Display = "";
            this.ciselnikTypDokladu_DPH.DisplayWidth = 80;
            this.ciselnikTypDokladu_DPH.Enabled = false;
            this.ciselnikTypDokladu_DPH.FillText = true;
            this.ciselnikTypDokladu_DPH.ForFrmEMPredkontace = false;
            this.ciselnikTypDokladu_DPH.JsemVeFiltru = false;
            this.ciselnikTypDokladu_DPH.Key = null;
            this.ciselnikTypDokladu_DPH.Location = new System.Drawing.Point(82, 71);
            this.ciselnikTypDokladu_DPH.MaxLength = 32767;
            this.ciselnikTypDokladu_DPH.MenuAgendy = null;
            this.ciselnikTypDokladu_DPH.ModAddParams = false;
            this.ciselnikTypDokladu_DPH.MultiCiselnikVSestave = null;
            this.ciselnikTypDokladu_DPH.Name = "ciselnikTypDokladu_DPH";
            this.ciselnikTypDokladu_DPH.NenastavovatNahodnouHodnotu = false;
            this.ciselnikTypDokladu_DPH.ObjektVyplneneHodnoty = null;
            this.ciselnikTypDokladu_DPH.ParametryProAgendu = null;
            this.ciselnikTypDokladu_DPH.PictureBoxProNevyplneny = null;
            this.ciselnikTypDokladu_DPH.PolozkaContextMenu = null;
            this.ciselnikTypDokladu_DPH.PopisekVisible = false;
            this.ciselnikTypDokladu_DPH.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikTypDokladu_DPH.Size = new System.Drawing.Size(100, 20);
            this.ciselnikTypDokladu_DPH.TabIndex = 32;
            this.ciselnikTypDokladu_DPH.VsechnyVyrazy = false;
            this.ciselnikTypDokladu_DPH.Where = null;
            this.ciselnikTypDokladu_DPH.WHEre = null;
            this.ciselnikTypDokladu_DPH.AfterKeyChangeEvent += new KeyChangeEventHandler(this.ciselnikTypDokladu_DPH_AfterKeyChangeEvent);
            // 
            // lblOperace_DPH
            // 
            this.lblOperace_DPH.GuidProText = "SO.lbl_Popis";
            this.lblOperace_DPH.Location = new System.Drawing.Point(7, 97);
            this.lblOperace_DPH.Name = "lblOperace_DPH";
            this.lblOperace_DPH.Size = new System.Drawing.Size(51, 13);
            this.lblOperace_DPH.TabIndex = 31;
            this.lblOperace_DPH.Text = "Operace:";
            // 
            // txtZbyvaZalohaDPH
            // 
            this.txtZbyvaZalohaDPH.BackColor = System.Drawing.SystemColors.Window;
            this.txtZbyvaZalohaDPH.Enabled = false;
            this.txtZbyvaZalohaDPH.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtZbyvaZalohaDPH.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtZbyvaZalohaDPH.Location = new System.Drawing.Point(82, 45);
            this.txtZbyvaZalohaDPH.Name = "txtZbyvaZalohaDPH";
            this.txtZbyvaZalohaDPH.NenastavovatNahodnouHodnotu = false;
            this.txtZbyvaZalohaDPH.ObjektVyplneneHodnoty = null;
            this.txtZbyvaZalohaDPH.OddelovacTisicu = " ";
            this.txtZbyvaZalohaDPH.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtZbyvaZalohaDPH.Size = new System.Drawing.Size(100, 20);
            this.txtZbyvaZalohaDPH.TabIndex = 25;
            this.txtZbyvaZalohaDPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTypDokladu_DPH
            // 
            this.lblTypDokladu_DPH.GuidProText = "SO.lbl_Popis";
            this.lblTypDokladu_DPH.Location = new System.Drawing.Point(7, 71);
            this.lblTypDokladu_DPH.Name = "lblTypDokladu_DPH";
            this.lblTypDokladu_DPH.Size = new System.Drawing.Size(69, 13);
            this.lblTypDokladu_DPH.TabIndex = 30;
            this.lblTypDokladu_DPH.Text = "Typ dokladu:";
            // 
            // grpSazbaDPH
            // 
            this.grpSazbaDPH.Controls.Add(this.lbl_S_DPH);
            this.grpSazbaDPH.Controls.Add(this.txt_O_DPH);
            this.grpSazbaDPH.Controls.Add(this.lbl_Z_DPH);
            this.grpSazbaDPH.Controls.Add(this.lbl_O_DPH);
            this.grpSazbaDPH.Controls.Add(this.txt_Z_DPH);
            this.grpSazbaDPH.Controls.Add(this.txt_S_DPH);
            this.grpSazbaDPH.Location = new System.Drawing.Point(220, 202);
            this.grpSazbaDPH.Name = "grpSazbaDPH";
            this.grpSazbaDPH.Size = new System.Drawing.Size(211, 99);
            this.grpSazbaDPH.TabIndex = 23;
            this.grpSazbaDPH.TabStop = false;
            this.grpSazbaDPH.Text = "Sazba";
            // 
            // lbl_O_DPH
            // 
            this.lbl_O_DPH.GuidProText = "SO.lbl_Popis";
            this.lbl_O_DPH.Location = new System.Drawing.Point(6, 22);
            this.lbl_O_DPH.Name = "lbl_O_DPH";
            this.lbl_O_DPH.Size = new System.Drawing.Size(70, 13);
            this.lbl_O_DPH.TabIndex = 16;
            this.lbl_O_DPH.Text = "Osvobozeno:";
            // 
            // txtCastkaCelkem
            // 
            this.txtCastkaCelkem.Enabled = false;
            this.txtCastkaCelkem.ErrorMessageProNevyplneny = "Některé povinné položky jsou špatně či neúplně vyplněny.";
            this.txtCastkaCelkem.IsZeroValid = true;
            this.txtCastkaCelkem.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
            this.txtCastkaCelkem.Location = new System.Drawing.Point(302, 41);
            this.txtCastkaCelkem.Name = "txtCastkaCelkem";
            this.txtCastkaCelkem.NenastavovatNahodnouHodnotu = false;
            this.txtCastkaCelkem.ObjektVyplneneHodnoty = null;
            this.txtCastkaCelkem.OddelovacTisicu = " ";
            this.txtCastkaCelkem.Povinne = true;
            this.txtCastkaCelkem.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.txtCastkaCelkem.Size = new System.Drawing.Size(100, 20);
            this.txtCastkaCelkem.TabIndex = 0;
            this.txtCastkaCelkem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCastkaCelkem
            // 
            this.lblCastkaCelkem.GuidProText = "SO.lbl_Popis";
            this.lblCastkaCelkem.Location = new System.Drawing.Point(217, 43);
            this.lblCastkaCelkem.Name = "lblCastkaCelkem";
            this.lblCastkaCelkem.Size = new System.Drawing.Size(80, 13);
            this.lblCastkaCelkem.TabIndex = 13;
            this.lblCastkaCelkem.Text = "Částka celkem:";
            // 
            // frmPodAgendaEvidenceDPH
            // 
            this.NadpisNadForm = "Evidence DPH";
            this.Name = "frmPodAgendaEvidenceDPH";
            this.Size = new System.Drawing.Size(436, 409);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.grpZaklad.ResumeLayout(false);
            this.grpZaklad.PerformLayout();
            this.grpSazbaZaklad.ResumeLayout(false);
            this.grpSazbaZaklad.PerformLayout();
            this.grpDPH.ResumeLayout(false);
            this.grpDPH.PerformLayout();
            this.grpSazbaDPH.ResumeLayout(false);
            this.grpSazbaDPH.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Detail evidence DPH
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="dr"></param>
        public void Nacti(string uid, DataRow dr)
        {
            // The outer try reports any unexpected failure through CYVETOErrors. The inner try
            // blocks return early after reporting, which leaves the form partly filled.
            try
            {
                // Stays true while the controls are filled, so the rate-change and amount handlers
                // do not recompute over the values being loaded. It is cleared only at the end of
                // the outer try.
                nacitam = true;
                _typFormulare = typFormulare.Normal;   /* typ formulare v čem se pracuje */
                // htData grows in steps. The per-rate query gets the object id and name, DUZP is
                // added for the registered-sum query, and DUZP is removed again before the agenda
                // query, which filters by day in its where clause instead.
                Hashtable htData = new Hashtable();
                htData.Add("cObject_id", _dataForm.CObject_id.ToString());
                htData.Add("cObject_name", _dataForm.TypDokladu.ToString());
                try
                {
                    dtCastkyDleSazebDPH = cBaseDataCommunication.VratTabulkuZSQL("cEvidenceDPHSpoctiDleSazbyDPH", Session.Current.ID, null, htData);
                    // DUZP is passed as text in the RRRR.MM.DD pattern that
                    // UserFunction.DateTimeFormat understands. The per-rate query has already run
                    // without it.
                    htData.Add("duzp", UserFunction.DateTimeFormat(Convert.ToDateTime(_dataForm.Duzp.ToString()), "RRRR.MM.DD"));
                    dtEvidenceDPHSpoctiEvidovanouCastku = cBaseDataCommunication.VratTabulkuZSQL("cEvidenceDPHSpoctiEvidovanouCastku", Session.Current.ID, null, htData);
                    // In JenSuma mode the registered base and VAT are summed over all returned
                    // rows. Compute over an empty table yields DBNull, whose text does not parse,
                    // so TryParse leaves both sums at 0.
                    if(_dataForm.JenSuma)
                    {
                        object _sum1 = dtEvidenceDPHSpoctiEvidovanouCastku.Compute("Sum(castka)", null);
                        object _sum2 = dtEvidenceDPHSpoctiEvidovanouCastku.Compute("Sum(DPH)", null);
                        decimal.TryParse(_sum1.ToString(), out _sumEvidovanoCastka);
                        decimal.TryParse(_sum2.ToString(), out _sumEvidovanoDPH);


                        if(_dataForm.JenSuma)
                        {
                            grpSazbaDPH.Text = grpSazbaZaklad.Text = "Evidováno za sazbu";
                        }
                    }
                    // Must follow both queries, because prepoctiCastky combines the per-rate table
                    // with the registered table.
                    prepoctiCastky();
                }
                catch (Exception ex)
                {
                    // Reports the failure and stops loading. The DUZP, the rate filter and the
                    // layout are then not set.
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
                    return;
                }
                if (_dataForm.JenSuma)
                {
                    // The document total is shown only in JenSuma mode. upravFormDleTypu also
                    // shows this box only in that mode.
                    txtCastkaCelkem.Hodnota = _dataForm.CastkaCelkem;
                }

                // A new record (no uid, ADD) takes only DUZP from the parent here. Its amounts
                // come later, when a rate is chosen.
                if (String.IsNullOrEmpty(uid) && agenda.Operace.Equals("ADD"))
                {// nacteni predvyplnenych pri zavolani z dokladu pokladny , jen pro jedno DPH
                    datDUZP.Datum = _dataForm.Duzp;
                }
                else
                {
                    /* _typFormulare - typ formuláře v čem se pracuje  */
                    /* normalní doklad - evidujeme DPH na daňovém dokladu - muzu editovat, save a save a add - ADD a EDIT  */
                    /* evidence DPH přes zalohu - evidujeme DPH na ňovém dokladu, který je založen přes zálohu - zobrazuji formulář jenom na čtění - pouze jsou zobrazeny které dphtypy a jejich hodnoty byly rozdány přes zálohy  - zálohové listy z pohledu ke dni vzniku daňového dokladu  */
                    /* evidence DPH přes zalohu - evidujeme DPH na ňovém dokladu, který je založen přes samovyměření - zobrazuji formulář jenom na čtění  pouze jsou zobrazeny které dphtypy a jejich hodnoty byly rozdány přes samovyměření - z pohledu ke dni vzniku daňového dokladu  */
                    _cFaDPHZdroj = (cFaDPHZdroj)_cFaDPHZdroj.ClientLoad(uid);
                    if (!_cFaDPHZdroj.CObject_id_Zdroj.IsNull)
                    {
                        _typFormulare = typFormulare.Zaloha;
                    }
                    if (!_cFaDPHZdroj.CObject_Name_Zdroj.IsNull)
                    {
                        if (_cFaDPHZdroj.CObject_Name_Zdroj.ToString().Equals("cFaPrijatyDokladSamovymereniDPH", StringComparison.OrdinalIgnoreCase))
                        {
                            _typFormulare = typFormulare.Samovymereni;
                        }
                    }
                    // The advance differences come from the current row of the agenda's list, read
                    // through ISeznamSCudlySeVsemaVlastnostma. The columns rozdilZaloh,
                    // rozdilZaklad and rozdilDPH must exist and hold numbers; otherwise
                    // decimal.Parse throws and the outer handler reports it.
                    rozdilZaloh = decimal.Parse(((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).CurrentDataRow["rozdilZaloh"].ToString());
                    rozdilZalohaZaklad = decimal.Parse(((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).CurrentDataRow["rozdilZaklad"].ToString());
                    rozdilZalohaDPH = decimal.Parse(((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).CurrentDataRow["rozdilDPH"].ToString());
                    // In OLD any filter is dropped, so the saved rate is visible whatever it is.
                    if (agenda.Operace.Equals("OLD"))
                    {// pouze prohlizeni
                        ciselnikSazbaDPHTyp.CurrentDataView.RowFilter = "";
                    }
                    else  //  zabranim editaci a vyberam jen z aktualnich + jeden nastaveny jako aktualni
                    {
                        // Puts the saved rate in front of the existing filter as an OR
                        // alternative, so the record's own rate stays selectable. Example: an
                        // existing filter A becomes id='<saved id>' or A. An empty filter becomes
                        // only id='<saved id>'.
                        string _pro = string.IsNullOrEmpty(ciselnikSazbaDPHTyp.CurrentDataView.RowFilter) ? "" : " or " + ciselnikSazbaDPHTyp.CurrentDataView.RowFilter; ;
                        ciselnikSazbaDPHTyp.CurrentDataView.RowFilter = " id='" + _cFaDPHZdroj.CSazbaDPHTyp_id.ToString() + "'" + _pro;
                    }
                    // The saved amounts are assigned after the key. Whatever a rate-change handler
                    // writes is therefore followed by the stored base and VAT.
                    ciselnikSazbaDPHTyp.Key = _cFaDPHZdroj.CSazbaDPHTyp_id.ToString();

                    txtCastkaZaklad.Hodnota = _cFaDPHZdroj.CastkaZaklad;  // zakládám novy doklad a nahazuji do něho hodnoty , které byly definovány polem v přijatměm daňovém dokladu  
                    txtCastkaDPH.Hodnota = _cFaDPHZdroj.CastkaDPH;  // zakládám novy doklad a nahazuji do něho hodnoty , které byly definovány polem v přijatměm daňovém dokladu  
                    txtPoznamka.Text = _cFaDPHZdroj.Poznamka.ToString();
                    datDUZP.Datum = _cFaDPHZdroj.Duzp;
                    // The record's stored period replaces the parent's period in the DataForm, so
                    // later code works with the period this record was filed under.
                    _dataForm.Obdobi = _cFaDPHZdroj.ObdobiDPH; //uložím stavajicí období
                    // The two lookup pairs are restored separately, for the base (Zaklad) and for
                    // the VAT (DPH). Each pair is a document type plus an operation.
                    ciselnikTypDokladu.Key = _cFaDPHZdroj.CTypUcDokladu_id_Zaklad.ToString();
                    ciselnikUTOperace.Key = _cFaDPHZdroj.CUTOperace_id_Zaklad.ToString();

                    ciselnikTypDokladu_DPH.Key = _cFaDPHZdroj.CTypUcDokladu_id_DPH.ToString();
                    ciselnikUTOperace_DPH.Key = _cFaDPHZdroj.CUTOperace_id_DPH.ToString();


                    // Both remainders are recomputed once every key and amount is in place.
                    // spoctiZbyva needs the rate key to do anything.
                    spoctiZbyva(true);
                    spoctiZbyva(false);
                }
                /* Nastavím příslušné datové soubory pro vybrané sazby DPH tak aby bylo možné  u těline vybrat pouze aktuální plátné s DPH  */
                if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")))
                {
                    /* nechci použít sazby DPH, které již byly použity v evidenci DPH zadanými pro toto období - nelze upravit existujicí hodnoty v Evidenci DPH 
                     * - v evidenci DPH jsou vždy uvedena období dané sazby , zákon připouští nehomogennost, při rozčleňování sazeb,  
                     * - za homogenní považuje zákon v měsícím období evidence sazeb v tom daném jednom plnění i  DUZP, které je na  pokladním dokladě  */
                    if (!htData.ContainsKey("cObject_name"))
                    {
                        // Normally already present from the start of Nacti. The check only guards
                        // against adding it twice.
                        htData.Add("cObject_name", _dataForm.TypDokladu.ToString());
                    }
                    // DUZP is removed because the agenda query below selects its day through the
                    // where clause instead.
                    if (htData.ContainsKey("duzp"))
                    {
                        htData.Remove("duzp");
                    }
                    DateTime _duzp;
                    try
                    {
                        // The reference day is the parent's DUZP. For a received document, a
                        // different day already in datDUZP replaces it, so the exclusion list
                        // matches the date the record actually carries.
                        _duzp = _dataForm.Duzp.ToDateTime();
                        /* pokud se jedná o pok doklad a načitám existující doklad */
                        if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad))
                        {
                            if (!datDUZP.Datum.IsNull)
                            {
                                /* pokud je datum změněné v huŽP a v evidenci DPH , nastavím DUZP evidence DPH */
                                if (MathEx.RoundDown(_dataForm.Duzp.ToDateTime().ToOADate(), 0) != MathEx.RoundDown(datDUZP.Datum.ToDateTime().ToOADate(), 0))
                                {
                                    _duzp = datDUZP.Datum.ToDateTime();
                                }
                            }
                        }
                        /* načtu evidované DPH dle vybraného dokladu - pouze v období povoleneného s DPH dle pokladního dokladu  */
                        dtEvidovaneDPH = cBaseDataCommunication.VratTabulkuZSQL("cFaDPHZdrojAgenda", Session.Current.ID, "DPH_Z.[storno]=0 and CONVERT ( varchar(30) ,DPH_Z.[duzp],102 )='" + UserFunction.DateTimeFormat(_duzp, "RRRR.MM.DD") + "'", htData);
                    }
                    catch (Exception ex)
                    {
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
                        return;
                    }
                    // Collects every rate already used on that day as id<>'…' terms joined with
                    // and. In EDIT the record's own rate is skipped so it stays available.
                    // Example: rates A and B are used and the record being edited has rate A, so
                    // the result is id<>'B'.
                    string _filter = "";
                    foreach (DataRow dr2 in dtEvidovaneDPH.Rows)
                    {
                        if (agenda.Operace.Equals("EDIT"))
                        {
                            /* pokud editujiu , neomezuji se */
                            if (dr2["cSazbaDPHTyp_id"].ToString().ToLower().Equals(_cFaDPHZdroj.CSazbaDPHTyp_id.ToString().ToLower()))
                            {
                                continue;
                            }
                        }
                        if (string.IsNullOrEmpty(_filter))
                            _filter = "id<>'" + dr2["cSazbaDPHTyp_id"].ToString() + "'";
                        else
                            _filter += " and id<>'" + dr2["cSazbaDPHTyp_id"].ToString() + "'";
                    }
                    // The exclusions are ANDed onto the current rate filter, or become the whole
                    // filter when it is empty.
                    if (!string.IsNullOrEmpty(_filter))
                        ciselnikSazbaDPHTyp.CurrentDataView.RowFilter += (string.IsNullOrEmpty(ciselnikSazbaDPHTyp.CurrentDataView.RowFilter)) ? _filter : " and " + _filter;
                    ///* filtrace pouze pro vdp v evidenci bude jen výdaje /sazby , naopak pro opacny es */
                    if (!_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cUTInterniDoklad))
                    {
                        // Except for internal documents, a received document is offered only rates
                        // with vstup=1 and any other document only rates with vstup=0. Internal
                        // documents keep both, because their direction is set later from the
                        // chosen rate.
                        if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad))
                        {// vstup 1 = sazba pro DPH platný u všech nakupů , jinak je 0 - výstup všech prodejů
                            ciselnikSazbaDPHTyp.CurrentDataView.RowFilter += (string.IsNullOrEmpty(ciselnikSazbaDPHTyp.CurrentDataView.RowFilter)) ? "vstup=1" : " and vstup=1";
                        }
                        else
                        {
                            ciselnikSazbaDPHTyp.CurrentDataView.RowFilter += (string.IsNullOrEmpty(ciselnikSazbaDPHTyp.CurrentDataView.RowFilter)) ? "vstup=0" : " and vstup=0";
                        }
                    }
                    // DUZP becomes editable in ADD or EDIT for received documents and for internal
                    // documents. Otherwise it keeps the parent's date and stays disabled, as
                    // designed.
                    if (!_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cUTInterniDoklad))
                    {
                        if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")) && _dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad))
                        {
                            datDUZP.Enabled = true;
                        }
                    }
                    else   //* evidence je z pohledu interního dokladu = nahodit DUZP *
                    {
                        if (agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT"))
                        {
                            datDUZP.Enabled = true;
                        }
                    }
                }
                // The layout is applied after all values are in. Only then is nacitam released, so
                // the handlers react again.
                upravFormDleTypu();
                nacitam = false;
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
            }
        }
        /// <summary>
        /// uprava vzhledu formulare dle typu 
        /// </summary>
        private void upravFormDleTypu()
        {
            // The mode comes from Nacti. An unknown value leaves the layout as it is.
            switch (_typFormulare)
            {
                case typFormulare.Normal:
                    // In JenSuma mode the total is shown and the single base remainder carries the
                    // whole-document rest. The separate VAT remainder is shown only when amounts
                    // are tracked per rate.
                    txtCastkaCelkem.Visible = _dataForm.JenSuma.ToBoolean();
                    lblCastkaCelkem.Visible = _dataForm.JenSuma.ToBoolean();

                    txtZbyvaDPH.Visible = !_dataForm.JenSuma.ToBoolean();
                    lblZbyva_DPH.Visible = !_dataForm.JenSuma.ToBoolean();

                    txtZbyvaZalohaZaklad.Visible = false;
                    txtZbyvaZalohaDPH.Visible = false;

                    txtZbyvaZaklad.Visible = true;

                    grpSazbaZaklad.Visible = true;
                    grpSazbaDPH.Visible = true;
                    lblPoznamka.Visible = true;
                    txtPoznamka.Visible = true;
                    // 409 is the designer height, with both rate groups and the note visible. The
                    // other modes hide those parts and shrink the form to 241.
                    Height = 409;
                    break;
                case typFormulare.Zaloha:
                    // Zaloha shows the advance differences read in Nacti in place of the normal
                    // remainders, and locks the rate so the record stays tied to the advance.
                    txtZbyvaZalohaZaklad.Hodnota = rozdilZalohaZaklad;
                    txtZbyvaZalohaDPH.Hodnota = rozdilZalohaDPH;
                    txtZbyvaZalohaZaklad.Visible = true;
                    txtZbyvaZalohaDPH.Visible = true;
                    txtZbyvaZaklad.Visible = false;
                    txtZbyvaDPH.Visible = false;

                    ciselnikSazbaDPHTyp.Enabled = false;
                    grpSazbaZaklad.Visible = false;
                    grpSazbaDPH.Visible = false;
                    lblPoznamka.Visible = false;
                    txtPoznamka.Visible = false;
                    Height = 241;
                    break;
                // Samovymereni is view-only: rate, DUZP and both amounts are disabled and no
                // remainder box is visible. checkControlOthers also skips its checks in this mode.
                case typFormulare.Samovymereni:
                    txtZbyvaZalohaZaklad.Hodnota = rozdilZalohaZaklad;
                    txtZbyvaZalohaDPH.Hodnota = rozdilZalohaDPH;
                    ciselnikSazbaDPHTyp.Enabled = false;
                    datDUZP.Enabled = false;
                    txtCastkaZaklad.Enabled = false;
                    txtCastkaDPH.Enabled = false;
                    txtZbyvaZalohaZaklad.Visible = false;
                    txtZbyvaZalohaDPH.Visible = false;
                    txtZbyvaZaklad.Visible = false;
                    txtZbyvaDPH.Visible = false;

                    grpSazbaZaklad.Visible = false;
                    grpSazbaDPH.Visible = false;
                    lblPoznamka.Visible = false;
                    txtPoznamka.Visible = false;
                    this.Height = 241;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// naeteni detailu bez predvyplnění
        /// </summary>
        /// <param name="uid"></param>
        public void Nacti(string uid)
        {
            // Opens a record without prefill. A null uid together with ADD takes the prefill path
            // in Nacti.
            this.Nacti(uid, null);
        }
        public void NactiPrava()
        {
            txtCastkaZaklad.GuidProPravo = "cFaDPHZdroj_castkaZaklad";
            txtCastkaDPH.GuidProPravo = "cFaDPHZdroj_castkaDPH";
            txtPoznamka.GuidProPravo = "cFaDPHZdroj_poznamka";
            datDUZP.GuidProPravo = "cFaDPHZdroj_duzp";
            ciselnikSazbaDPHTyp.GuidProPravo = "cFaDPHZdroj_cSazbaDPHTyp_id";

            // CheckSecurity runs only after every permission key above is assigned.
            CheckSecurity();
        }
        /// <summary>
        /// ulozeni ofrmulare
        /// </summary>
        /// <returns>true/false</returns>
        private bool saveForm()
        {
            // CheckControl comes from the base form and checks required fields. checkControlOthers
            // adds the amount, DUZP, period and tolerance checks and sets evidenceDPH as a side
            // effect.
            if (CheckControl())
            {
                if (!checkControlOthers())
                {
                    return false;
                }
                if (agenda.Operace.Equals("EDIT"))
                {
                    // Changes are measured against the values loaded into _cFaDPHZdroj. This block
                    // must therefore run before those values are overwritten from the form further
                    // down.
                    zakladChanged = _cFaDPHZdroj.CastkaZaklad.ToDecimal() != txtCastkaZaklad.Hodnota.ToDecimal();
                    dphChanged = _cFaDPHZdroj.CastkaDPH.ToDecimal() != txtCastkaDPH.Hodnota.ToDecimal();
                    typDaneChanged = _cFaDPHZdroj.CSazbaDPHTyp_id.ToString() != ciselnikSazbaDPHTyp.Key;
                    oznacitPrepocet = zakladChanged || dphChanged || typDaneChanged;

                    // The period is recomputed from DUZP only when DUZP is editable and the record
                    // is not advance-based. Otherwise the period stored with the record is kept.
                    if (!_typFormulare.Equals(typFormulare.Zaloha))
                        if (datDUZP.Enabled)
                            _cFaDPHZdroj.ObdobiDPH = cFaDPHZdrojSingl_Proxy.ObdobiDPH(datDUZP.Datum.ToDateTime(), Session.Current.ID);
                }
                // A new record is tied to the parent object and gets its period by direction.
                // Received and internal documents derive it from the chosen DUZP, and issued
                // documents take the parent's period.
                if (agenda.Operace.Equals("ADD"))
                {
                    _cFaDPHZdroj.CObject_id = _dataForm.CObject_id;
                    _cFaDPHZdroj.CObject_Name = _dataForm.TypDokladu.ToString();
                    if (!_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cUTInterniDoklad))
                    {
                        if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad))
                            _cFaDPHZdroj.ObdobiDPH = cFaDPHZdrojSingl_Proxy.ObdobiDPH(datDUZP.Datum.ToDateTime(), Session.Current.ID);
                        if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.VydanyDoklad))
                        {
                            _cFaDPHZdroj.ObdobiDPH = _dataForm.Obdobi;
                        }
                    }
                    else
                        _cFaDPHZdroj.ObdobiDPH = cFaDPHZdrojSingl_Proxy.ObdobiDPH(datDUZP.Datum.ToDateTime(), Session.Current.ID);

                    _cFaDPHZdroj.TypDokladu = _dataForm.Typ;
                    _cFaDPHZdroj.Storno = false;
                    // A new record is always marked for recalculation, whatever its amounts.
                    oznacitPrepocet = true;
                }

                // Copies the form into the entity for both ADD and EDIT. Lookup keys may be null
                // when they were cleared.
                _cFaDPHZdroj.CastkaZaklad = txtCastkaZaklad.Hodnota;
                _cFaDPHZdroj.CastkaDPH = txtCastkaDPH.Hodnota;
                _cFaDPHZdroj.Poznamka = txtPoznamka.Text;
                _cFaDPHZdroj.Duzp = datDUZP.Datum;
                _cFaDPHZdroj.CSazbaDPHTyp_id = ciselnikSazbaDPHTyp.Key;

                _cFaDPHZdroj.CUTOperace_id_Zaklad = ciselnikUTOperace.Key;
                _cFaDPHZdroj.CUTOperace_id_DPH = ciselnikUTOperace_DPH.Key;
                _cFaDPHZdroj.CTypUcDokladu_id_Zaklad = ciselnikTypDokladu.Key;
                _cFaDPHZdroj.CTypUcDokladu_id_DPH = ciselnikTypDokladu_DPH.Key;

                string id = null;

                try
                {
                    // Passes along the close flag from checkControlOthers, the recalculation mark
                    // and the period change. On failure the error is reported and Operace stays
                    // unchanged, so the user can correct the data and save again.
                    id = cFaDPHZdrojSingl_Proxy.Save(_cFaDPHZdroj, evidenceDPH, oznacitPrepocet, obdobiChanged, obdobiOld);
                }
                catch (Exception ex)
                {
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
                    return false;
                }

                // Back to the browse state before the lists are refreshed.
                agenda.Operace = "OLD";

                // A record without a source is refreshed alone. A record with a source also
                // refreshes every other list row that shares its cObject_id_Zdroj, and then
                // itself.
                if (_cFaDPHZdroj.CObject_id_Zdroj.IsNull)
                    ObjektProRefresh.RefreshRow(id);
                else
                {// jeste aktualizuju vsechny ostatni evidence , ktere byly prevzaty z pokladny nebo z faktury
                    // Picks rows from the agenda's own DataTable by source id, leaving out the row
                    // just saved.
                    DataRow[] lstEvidence = ((ISeznamProMenu)agenda.Seznam).GetDataTable().Select("cObject_id_Zdroj='" + _cFaDPHZdroj.CObject_id_Zdroj.ToString() + "' and id <>'" + id + "'");
                    foreach (DataRow dr in lstEvidence)
                        ObjektProRefresh.RefreshRow(dr["id"].ToString());
                    ObjektProRefresh.RefreshRow(id);
                }

                ((IDataGridProAgendu)m_MainAgenda.Seznam).RefreshRow(((ISeznamProMenu)m_MainAgenda.Seznam).CurrentDataRow["id"].ToString());

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Prazdny formular
        /// </summary>
        private void clearForm(bool vypocetneCastkySazeb)
        {
            // Clears amounts and remainders. The per-rate boxes are cleared only when asked: an
            // empty rate key keeps them, and a full reset clears them because Nacti recomputes
            // them afterwards.
            txtCastkaZaklad.Text = null;
            txtCastkaDPH.Text = null;
            txtZbyvaZaklad.Text = null;
            txtZbyvaDPH.Text = null;
            if (vypocetneCastkySazeb)
            {
                txt_O.Text = null;
                txt_O_DPH.Text = null;
                txt_S.Text = null;
                txt_S_DPH.Text = null;
                txt_Z.Text = null;
                txt_Z_DPH.Text = null;
            }
        }
        public void ClearForm()
        {
            // SAVE is set first. The amount handlers then run no recalculation, and the rate
            // handler does not toggle the amount boxes while the keys and texts are cleared.
            agenda.Operace = "SAVE";
            ciselnikSazbaDPHTyp.Key = null; ;
            txtPoznamka.Text = null;
            datDUZP.Text = null;
            // The rate filter restarts from platnost='P'. Nacti then appends the exclusions for
            // the day and the vstup condition.
            ciselnikSazbaDPHTyp.CurrentDataView.RowFilter = "platnost='P' ";
            clearForm(true);
        }

        /// <summary>
        /// button ulozit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUloz_Click(object sender, EventArgs e)
        {
            // The form closes only after a successful save. A failed check or save keeps it open
            // with the entered values.
            if (saveForm())
                this.Thisform.Close();
        }
        /// <summary>
        /// button ulozit a pridat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            // After a successful save the form is reset, gets a fresh empty entity and a "new
            // record" title, switches to ADD, and reloads through Nacti without a uid, which takes
            // the prefill path.
            if (saveForm())
            {
                ClearForm();
                _cFaDPHZdroj = new cFaDPHZdroj(Session.Current.ID);
                if (_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cPlatebniKalendar))
                {//* pokud je plnena sablona platebnho kalendare, potrebuju jiny text , 
                    /* protoze je pouze jeden plnici doklad, ale pro Evidenci DPH je nezbytne oddelit zalohove listy od dokladu */
                    NadpisNadForm += " - Řádky PK " + _dataForm.CisloDokladu.ToString() + " - nový záznam";
                }
                else
                {
                    // The title is rebuilt from the parent agenda's heading and the document
                    // number, so it does not grow with each added record.
                    NadpisNadForm = "Evidence DPH - " + m_MainAgenda.NadpisNadAgendou + " " + _dataForm.CisloDokladu.ToString() + " - nový záznam";
                }

                agenda.Operace = "ADD";
                Nacti(null, null);
            }
        }

        /// <summary>
        /// Always allows the change. Its only job is to remember the old percentage in sazba before
        /// the key moves. The cast requires the sazba column to hold a decimal.
        /// </summary>
        private bool ciselnikSazbaDPHTyp_BeforeKeyChangeEvent(object sender, string newKey)
        {
            /* kontrola storna se provede az nachystane byl dopocet s novou sazbou , ke storno evidence bydojde az tada s tem spojene*/
            if (ciselnikSazbaDPHTyp.CurrentDataRow != null)
                sazba = (decimal)ciselnikSazbaDPHTyp.CurrentDataRow["sazba"];
            else
                sazba = 0;
            return true;
        }
        /// <summary>
        /// zmena ciselniku sazba DPH - 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newKey"></param>
        private void ciselnikSazbaDPHTyp_AfterKeyChangeEvent(object sender, string newKey)
        {

            // Outside ADD, EDIT and SAVE, which includes the first call while the detail is built,
            // the amount boxes are enabled exactly when a rate is chosen.
            if ((!(agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT") || agenda.Operace.Equals("SAVE"))))
            {/* prvotni volani pri vytvareni detailu */
                txtCastkaZaklad.Enabled = txtCastkaDPH.Enabled = !string.IsNullOrEmpty(newKey);
            }

            // An empty key clears only the amounts and remainders. The per-rate boxes stay for the
            // next choice.
            if (string.IsNullOrEmpty(newKey))
            {
                clearForm(false);
            }
            else
            {
                /* nastaveni typu dane pokud se jedna o interní doklad*/
                if ((_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cUTInterniDoklad)))
                {
                    // For internal documents the direction follows the rate. vstup true makes the
                    // document received, otherwise issued, and later checks branch on that
                    // direction.
                    if (bool.Parse(ciselnikSazbaDPHTyp.CurrentDataRow["vstup"].ToString()))
                    {
                        _dataForm.TypDane = AgEvidenceDPH.TypDane.PrijatyDoklad;
                    }
                    else
                    {
                        _dataForm.TypDane = AgEvidenceDPH.TypDane.VydanyDoklad;
                    }
                }

                decimal zaklad = 0;
                decimal dph = 0;
                if (_dataForm.JenSuma)
                {/* hlavicka neodpocitava , proto aktualni dokument musim nacist */
                    // What is still free on the document equals the document totals minus
                    // everything already registered. In EDIT, once loading is over and the rate
                    // percentage has changed, the record's current amounts are added back so the
                    // record can take them again.
                    decimal _castkaCelkemNaDokladu = _dataForm.CastkaCelkem.ToDecimal() - (_sumEvidovanoCastka + _sumEvidovanoDPH);
                    decimal _castkaZakladNaDokladu = _dataForm.CastkaZaklad.ToDecimal() - _sumEvidovanoCastka;
                    decimal _castkaDPHNaDokladu = _dataForm.CastkaDPH.ToDecimal() - _sumEvidovanoDPH;
                    if ((agenda.Operace.Equals("EDIT") && !nacitam) && sazba != (decimal)ciselnikSazbaDPHTyp.CurrentDataRow["sazba"])
                    {/* vypočitat původní castku*/
                        _castkaCelkemNaDokladu += txtCastkaZaklad.Hodnota.ToDecimal() + txtCastkaDPH.Hodnota.ToDecimal();
                        _castkaZakladNaDokladu += txtCastkaZaklad.Hodnota.ToDecimal();
                        _castkaDPHNaDokladu += txtCastkaDPH.Hodnota.ToDecimal();
                    }
                    /* toto bude cast k dopoctu puvodní castky*/
                    decimal _sazba = (decimal)ciselnikSazbaDPHTyp.CurrentDataRow["sazba"];

                    // Tests whether the free base matches the new rate exactly. Example: free base
                    // 1000 at 21 gives VAT 210.00 and total 1210.00. If the free VAT is 210 and
                    // the free total 1210, both amounts are used as they are.
                    decimal _dph = Math.Round(_castkaZakladNaDokladu * (_sazba / 100), 2, MidpointRounding.AwayFromZero);

                    decimal _celkova_castka = _castkaZakladNaDokladu + _dph;
                    /* pokud sedi dopocet castky s DPH a a zaklad + dph = castka celkem, pak muzu pouzit zadany zaklad dph - muzu tak udelat stornovani dokladu, 
                     * pokud ne tak je nezbytną magií a potrebuju dopocet ze zakladu DPH a pomocí koeficientu zmena hodnoty ve prospech uzivatele - vyhození z pokladu*/
                    if (_dph == _castkaDPHNaDokladu && _celkova_castka == _castkaCelkemNaDokladu)
                    {/* jedna se o storno dokladu */
                        zaklad = _castkaZakladNaDokladu;
                        dph = _castkaDPHNaDokladu;
                    }
                    else
                    {/*vypocitat , dopocitat a dopsat výpočet dle nového koeficientu*/
                        // Otherwise VAT is taken out of the free total with the coefficient
                        // rate/(rate+100), rounded to 4 places, and the base is the rest. Example:
                        // at 21 the coefficient is 0.1736, and a total of 1210 gives VAT 210.06
                        // and base 999.94.
                        decimal _koef = Math.Round(_sazba / (_sazba + 100), 4);  // pokud musi byt koeficient spravne , pak je napocitany zaklad zaokrouhlen na doleni , DPH = zaklad DPH + zaokrouhleni = vzdycky cele castky 
                        //musim vypočitat ze zakladu DPH castku celkovou!!! - z.50/1993
                        decimal _dphZCastkyCelkem = Math.Round(_castkaCelkemNaDokladu * _koef, 2, MidpointRounding.AwayFromZero);
                        zaklad = _castkaCelkemNaDokladu - _dphZCastkyCelkem;
                        dph = _dphZCastkyCelkem;
                    }
                }
                else
                {
                    // In ADD or EDIT every per-rate box loses its highlight and gets the control
                    // background. Only the pair that matches the chosen rate type is highlighted
                    // again below.
                    if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")))
                    {/* použítí předvýpočitaných sazeb DPH */
                        /* zvýraznit judou vsechny polozky, ktere jsou aktualnim vypoctem ovlivneny */
                        txt_O.Zvyraznit =
                            txt_O_DPH.Zvyraznit =
                            txt_S.Zvyraznit =
                            txt_S_DPH.Zvyraznit =
                            txt_Z.Zvyraznit =
                            txt_Z_DPH.Zvyraznit = false;
                        txt_O_DPH.BackColor =
                            txt_O.BackColor =
                            txt_S_DPH.BackColor =
                            txt_S.BackColor =
                            txt_Z_DPH.BackColor =
                            txt_Z.BackColor = SystemColors.Control;
                    }
                    // Outside JenSuma the amounts come from the free per-rate boxes that
                    // prepoctiCastky filled, picked by the rate type O, S or Z. Any other type
                    // leaves both amounts at 0.
                    if (ciselnikSazbaDPHTyp.CurrentDataRow["typSazby"].ToString() == "O")
                    {

                        zaklad = txt_O.Hodnota.ToDecimal();
                        dph = txt_O_DPH.Hodnota.ToDecimal();
                        if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")))
                        {

                            txt_O.Zvyraznit = txt_O_DPH.Zvyraznit = true;
                        }
                    }
                    else if (ciselnikSazbaDPHTyp.CurrentDataRow["typSazby"].ToString() == "S")
                    {
                        zaklad = txt_S.Hodnota.ToDecimal();
                        dph = txt_S_DPH.Hodnota.ToDecimal();
                        if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")))
                        {
                            txt_S.Zvyraznit = txt_S_DPH.Zvyraznit = true;
                        }
                    }
                    else if (ciselnikSazbaDPHTyp.CurrentDataRow["typSazby"].ToString() == "Z")
                    {
                        zaklad = txt_Z.Hodnota.ToDecimal();
                        dph = txt_Z_DPH.Hodnota.ToDecimal();
                        if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")))
                        {
                            txt_Z.Zvyraznit = txt_Z_DPH.Zvyraznit = true;
                        }
                    }
                }
                if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT")))
                {/* pokud se neuloží formulář a nemeni se hodnoyt v DS, nepreplácet !!  */
                    // Amounts are written always in ADD. In EDIT they are written only after
                    // loading and only when the percentage really changed, so opening a record or
                    // choosing another rate with the same percentage keeps the stored amounts.
                    if (agenda.Operace.Equals("ADD") || (!nacitam && sazba != (decimal)ciselnikSazbaDPHTyp.CurrentDataRow["sazba"]))
                    {
                        //* nastavenní vypočítaných částek v odpovídajících textboxech */
                        txtCastkaZaklad.Hodnota = zaklad;
                        txtCastkaDPH.Hodnota = dph;
                    }
                }
            }
            // Read-only forms keep their lookups as loaded. Otherwise the document-type and
            // operation lookups are enabled only while a rate is chosen, and they are emptied when
            // the rate is cleared.
            if (!ReadOnly)
            {
                bool promena = !string.IsNullOrEmpty(newKey);
                /* nastaveni ciselniku typu dokladu a operace*/
                ciselnikTypDokladu.Enabled = promena;
                ciselnikTypDokladu_DPH.Enabled = promena;
                ciselnikUTOperace.Enabled = promena;
                ciselnikUTOperace_DPH.Enabled = promena;

                if (promena)
                {
                    // Both operation lookups are reloaded for the chosen rate before their row
                    // counts are checked.
                    ciselnikUTOperace.CSazbaDPHTyp_id = newKey;
                    ciselnikUTOperace_DPH.CSazbaDPHTyp_id = newKey;

                    ciselnikUTOperace.NactiRucneData();
                    ciselnikUTOperace_DPH.NactiRucneData();
                    /* pokud neni v ciselniku zadna nastavena operace pro zvolny typ danoveho dokladu a sazby, tak se vyfiltruji operace bez typu danoveho dokladu */
                    if (ciselnikUTOperace.Data.Rows.Count == 0)
                    {
                        ciselnikUTOperace.CSazbaDPHTyp_id = null;
                        ciselnikUTOperace.NactiRucneData();
                        string filter = ciselnikUTOperace.VratRowFilter();
                        if (filter.Trim().Length == 0)
                        {
                            // Gives a neutral condition, so the and clauses below can always be
                            // appended.
                            filter = " 1 = 1 ";
                        }
                        if (!string.IsNullOrEmpty(ciselnikTypDokladu.Key))
                        {
                            // Matches the document type's displayed text anywhere inside the
                            // operation's typyDokladu list.
                            filter += string.Format(" and typyDokladu like '*{0}*' ", ciselnikTypDokladu.Display);
                        }
                        ciselnikUTOperace.CurrentDataView.RowFilter = filter;
                    }
                    else
                    {
                        string filter = ciselnikUTOperace.VratRowFilter();
                        if (filter.Trim().Length == 0)
                        {
                            filter = " 1 = 1 ";
                        }
                        if (!string.IsNullOrEmpty(ciselnikTypDokladu.Key))
                        {
                            filter += string.Format(" and typyDokladu like '*{0}*' ", ciselnikTypDokladu.Display);
                        }
                        if (!string.IsNullOrEmpty(ciselnikUTOperace.CSazbaDPHTyp_id))
                        {
                            // For the base, only operations with druhDokladu 'Z' are offered while
                            // a rate limit is active. The VAT lookup below uses 'D' the same way.
                            filter += " and druhDokladu = 'Z' ";
                        }
                        ciselnikUTOperace.CurrentDataView.RowFilter = filter;
                        /* najit prvni z prirazenych s nejvyssi prioritou*/
                        foreach (DataRow dr in ciselnikUTOperace.CurrentDataView.Table.Rows)
                        {
                            if (Convert.ToBoolean(dr["priorita"]) && dr["druhDokladu"].ToString().Equals("Z"))
                            {
                                ciselnikUTOperace.Key = dr["id"].ToString();
                                break;
                            }
                        }
                    }
                    /* operace pro DPH*/
                    /* pokud neni v ciselniku zadna nastavena operace pro zvolny typ danoveho dokladu a sazby, tak se vyfiltruji operace bez typu danoveho dokladu */
                    if (ciselnikUTOperace_DPH.Data.Rows.Count == 0)
                    {
                        // Same fallback for the VAT operations: the rate limit is dropped and only
                        // the document-type match remains.
                        ciselnikUTOperace_DPH.CSazbaDPHTyp_id = null;
                        ciselnikUTOperace_DPH.NactiRucneData();
                        string filter = ciselnikUTOperace_DPH.VratRowFilter();
                        if (filter.Trim().Length == 0)
                        {
                            filter = " 1 = 1 ";
                        }
                        if (!string.IsNullOrEmpty(ciselnikTypDokladu_DPH.Key))
                        {
                            filter += string.Format(" and typyDokladu like '*{0}*' ", ciselnikTypDokladu_DPH.Display);
                        }
                        ciselnikUTOperace_DPH.CurrentDataView.RowFilter = filter;
                    }
                    else
                    {
                        string filter = ciselnikUTOperace_DPH.VratRowFilter();
                        if (filter.Trim().Length == 0)
                        {
                            filter = " 1 = 1 ";
                        }
                        if (!string.IsNullOrEmpty(ciselnikTypDokladu_DPH.Key))
                        {
                            filter += string.Format(" and typyDokladu like '*{0}*' ", ciselnikTypDokladu_DPH.Display);
                        }
                        if (!string.IsNullOrEmpty(ciselnikUTOperace_DPH.CSazbaDPHTyp_id))
                        {
                            filter += " and druhDokladu = 'D' ";
                        }
                        ciselnikUTOperace_DPH.CurrentDataView.RowFilter = filter;
                        /* najit prvni z prirazenych s nejvyssi prioritou*/
                        foreach (DataRow dr in ciselnikUTOperace_DPH.CurrentDataView.Table.Rows)
                        {
                            // Preselects the first VAT operation with priorita set and kind D,
                            // scanned in table order.
                            if (Convert.ToBoolean(dr["priorita"]) && dr["druhDokladu"].ToString().Equals("D"))
                            {
                                ciselnikUTOperace_DPH.Key = dr["id"].ToString();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without a rate, all four lookups are emptied so no stale operation remains
                    // tied to a cleared rate.
                    ciselnikTypDokladu.Key = null;
                    ciselnikTypDokladu_DPH.Key = null;
                    ciselnikUTOperace.Key = null;
                    ciselnikUTOperace_DPH.Key = null;
                }
            }
        }

        private void txtCastkaZaklad_TextChanged(object sender, EventArgs e)
        {
            // The base remainder is refreshed on every change, loading included.
            spoctiZbyva(true);

            // && binds tighter than ||, so ADD always passes, while EDIT passes only after loading
            // has ended.
            if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT") && !nacitam))
            {
                // Nothing is derived for a zero rate. A non-null key also guarantees that
                // CurrentDataRow is read.
                if (ciselnikSazbaDPHTyp.Key != null)
                    if (decimal.Parse(ciselnikSazbaDPHTyp.CurrentDataRow["sazba"].ToString())!=0)
                {
                    OnCastkaChanged(txtCastkaZaklad.Hodnota.ToDecimal(), decimal.Parse(ciselnikSazbaDPHTyp.CurrentDataRow["sazba"].ToString()),true);
                }
            }
        }

        private void txtCastkaDPH_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the base handler for the VAT box. The event it raises carries zaklad false,
            // which dopoctiCastku ignores.
            spoctiZbyva(false);
            if ((agenda.Operace.Equals("ADD") || agenda.Operace.Equals("EDIT") && !nacitam))
            {
                if (ciselnikSazbaDPHTyp.Key != null)
                if (decimal.Parse(ciselnikSazbaDPHTyp.CurrentDataRow["sazba"].ToString())!=0)
                {
                    OnCastkaChanged(txtCastkaDPH.Hodnota.ToDecimal(), decimal.Parse(ciselnikSazbaDPHTyp.CurrentDataRow["sazba"].ToString()), false);
                }
            }
        }

        /// <summary>
        /// Dopocita hodnotu DPH, pokud se zmeni castka na zakladu 
        /// </summary>
        /// <param name="castka"></param>
        /// <param name="sazba">sazba dph k dopoctu</param>
        /// <param name="zaklad">je to zaklad true/false</param>
        private void dopoctiCastku(decimal castka, decimal sazba, bool zaklad)
        {
            // Only a changed base produces a value: VAT is base times rate over 100, rounded to 2
            // places away from zero, and it is written into the VAT box. Example: base 1000 at 15
            // gives 150.00. A zero base gives VAT 0.
            decimal dopocitanazbyvajicicastka = 0, nulapotreba = 0;
            if (zaklad)
            {
                /* toto je pouze castka , bez dane */
                if (castka != 0) //pokud neni castka nulova spocitat DPH jinak nulova
                    nulapotreba = Math.Round(castka * sazba / 100, 2, MidpointRounding.AwayFromZero);
                dopocitanazbyvajicicastka = nulapotreba;
                txtCastkaDPH.Hodnota = dopocitanazbyvajicicastka;
            }
        }
        /// <summary>
        ///  Vypocita zbyvajici castku 
        /// </summary>
        /// <param name="zaklad">je zaklad atrue/false</param>
        private void spoctiZbyva(bool zaklad)
        {
            // Nothing is computed until a rate is chosen, because the per-rate branch needs its
            // typSazby.
            if (ciselnikSazbaDPHTyp.Key != null)
            {
                decimal pocitanaZaklad = 0, pocitanaDPH = 0;

                // The saved amounts count as already used. Only the difference between the typed
                // and the saved value reduces the remainder, so an unchanged record changes
                // nothing.
                pocitanaZaklad = _cFaDPHZdroj.CastkaZaklad.IsNull ? 0 : _cFaDPHZdroj.CastkaZaklad.ToDecimal();
                pocitanaDPH = _cFaDPHZdroj.CastkaDPH.IsNull ? 0 : _cFaDPHZdroj.CastkaDPH.ToDecimal();

                // In JenSuma mode one remainder covers everything: total − registered − (typed
                // base + typed VAT − saved base − saved VAT). Example: total 1210, nothing
                // registered, new record 500 + 105 gives 605.
                if (_dataForm.JenSuma)
                {
                    /* jen soucet z nacteneho dokladu */
                    txtZbyvaZaklad.Hodnota = _dataForm.CastkaCelkem.ToDecimal() - (_sumEvidovanoCastka + _sumEvidovanoDPH) - (txtCastkaZaklad.Hodnota + txtCastkaDPH.Hodnota - (pocitanaZaklad + pocitanaDPH));
                }
                else
                {
                    // Per rate, remainder = free per-rate amount − (typed − saved). Example: txt_S
                    // 600, saved base 200, typed 350 gives 600 − 150 = 450.
                    if (ciselnikSazbaDPHTyp.CurrentDataRow["typSazby"].ToString() == "O")
                    {
                        if (zaklad)
                        {
                            txtZbyvaZaklad.Hodnota = txt_O.Hodnota - (txtCastkaZaklad.Hodnota - pocitanaZaklad);
                        }
                        else
                        {
                            txtZbyvaDPH.Hodnota = txt_O_DPH.Hodnota - (txtCastkaDPH.Hodnota - pocitanaDPH);
                        }

                    }
                    else if (ciselnikSazbaDPHTyp.CurrentDataRow["typSazby"].ToString() == "S")
                    {
                        if (zaklad)
                        {
                            txtZbyvaZaklad.Hodnota = txt_S.Hodnota - (txtCastkaZaklad.Hodnota - pocitanaZaklad);
                        }
                        else
                        {
                            txtZbyvaDPH.Hodnota = txt_S_DPH.Hodnota - (txtCastkaDPH.Hodnota - pocitanaDPH);
                        }
                    }
                    else if (ciselnikSazbaDPHTyp.CurrentDataRow["typSazby"].ToString() == "Z")
                    {
                        if (zaklad)
                        {
                            txtZbyvaZaklad.Hodnota = txt_Z.Hodnota - (txtCastkaZaklad.Hodnota - pocitanaZaklad);
                        }
                        else
                        {
                            txtZbyvaDPH.Hodnota = txt_Z_DPH.Hodnota - (txtCastkaDPH.Hodnota - pocitanaDPH);
                        }
                    }
                }
                // Only records taken from a source, and only when the advance difference is not
                // zero, also recompute the advance remainders. Example: saved base 1000, typed
                // 800, rozdilZalohaZaklad 200 gives 0.
                if (!_cFaDPHZdroj.CObject_id_Zdroj.IsNull && rozdilZaloh != 0)
                {
                    if (zaklad)
                    {
                        txtZbyvaZalohaZaklad.Hodnota = pocitanaZaklad - txtCastkaZaklad.Hodnota - rozdilZalohaZaklad;
                    }
                    else
                    {
                        txtZbyvaZalohaDPH.Hodnota = pocitanaDPH - txtCastkaDPH.Hodnota - rozdilZalohaDPH;
                    }
                    // Any advance remainder other than zero is marked MistyRose; zero goes back to
                    // the control colour.
                    if (txtZbyvaZalohaZaklad.Hodnota != 0)
                        txtZbyvaZalohaZaklad.BackColor = Color.MistyRose;
                    else
                        txtZbyvaZalohaZaklad.BackColor = SystemColors.Control;
                    if (txtZbyvaZalohaDPH.Hodnota != 0)
                        txtZbyvaZalohaDPH.BackColor = Color.MistyRose;
                    else
                        txtZbyvaZalohaDPH.BackColor = SystemColors.Control;
                }
            }
        }
        /// <summary>
        /// Doplnovaci kontrola v ulozit a pridat/save a add
        /// </summary>
        private bool checkControlOthers()
        {
            // Samovymereni records bypass every check below and always pass.
            if (!_typFormulare.Equals(typFormulare.Samovymereni))
            {
                // A record must carry some amount. Both zero is rejected, while one zero alone is
                // accepted.
                if (txtCastkaZaklad.Hodnota.ToDecimal() == 0 && txtCastkaDPH.Hodnota.ToDecimal() == 0)
                {
                    CYVETOAplication.MessageBox.Show(string.Format("Není možné vkládat nulové částky."), Agenda.Label, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                    return false;
                }
                if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad))
                {/* pro prijaty doklad nemuze byt datum vetsi nezli dnesni den - dualni plneni je vcetne budoucnosti*/
                    // Compares days only, so any time today is accepted and tomorrow is rejected.
                    if (MathEx.RoundDown(datDUZP.Datum.ToDateTime().ToOADate(), 0) > MathEx.RoundDown(DateTime.Now.ToOADate(), 0))
                    {
                        CYVETOAplication.MessageBox.Show("Není možné změnit DUZP na datum větší než současné.", Agenda.Label, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                        return false;
                    }
                    decimal _castka = txtCastkaZaklad.Hodnota.ToDecimal();
                    decimal _castkaDPH = txtCastkaDPH.Hodnota.ToDecimal();
                    decimal _pomocna = 0, _pomocna1 = 0, _pomocna2 = 0, _zaokrouhlena = 0;
                    // The allowed VAT is the largest of four roundings. Example: base 1000, VAT
                    // 215, rate 21: 210.00, 210, 1215 × 0.1736 = 210.92 and 211, so the maximum is
                    // 211. Because 215 > 211, the user must confirm the save.
                    decimal _sazba = (decimal)ciselnikSazbaDPHTyp.CurrentDataRow["sazba"];
                    decimal koef = Math.Round(_sazba / (_sazba + 100), 4);
                    _pomocna = Math.Round(_castka * _sazba / 100, 2, MidpointRounding.AwayFromZero);
                    _pomocna2 = Math.Round((_castka + _castkaDPH) * koef, 2, MidpointRounding.AwayFromZero);
                    _pomocna1 = Math.Round(_pomocna, 0, MidpointRounding.AwayFromZero);
                    _zaokrouhlena = Math.Round(_pomocna2, 0, MidpointRounding.AwayFromZero);
                    _pomocna = Math.Max(_pomocna, _pomocna1);
                    _pomocna = Math.Max(_pomocna, _pomocna2);
                    _pomocna = Math.Max(_pomocna, _zaokrouhlena);

                    if (_castkaDPH > _pomocna)
                    {
                        if (CYVETOAplication.MessageBox.Show(string.Format("Zadaná částka DPH je vzhledem k základu vyšší, než by podle zákona odpovídalo dané sazbě. \nZadaná částka DPH: {0} Maximální správná částka DPH: {1}.\nChcete řádek i tak uložit ?", _castkaDPH.ToString("N2"), _pomocna.ToString("N2")), Agenda.Label, CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question).Equals(CYVETODialogResult.No))
                        {
                            return false;
                        }
                    }
                }
                // This block checks the DUZP period, sums what is registered for the document and
                // this rate (excluding the edited record through cFaDPHZdroj_id), adds the typed
                // amounts, applies the tolerance rules, and finally sets evidenceDPH through
                // uzavritEvidenciDPH.
                try
                {/* koontrola na to, zda, se doklad  neprekryva v rozdilu 1Kc se sumou evidovane */
                    DateTime _duzp = _dataForm.Duzp.ToDateTime();
                    /* pokud je chybove, zobrazit chybu, ze rada DPH neexistuje neni mozne vlozit */
                    if (datDUZP.Enabled)
                    {
                        _duzp = datDUZP.Datum.ToDateTime();
                        // An empty period string means the day has no VAT period, and saving is
                        // refused.
                        string _obdobiDPH = cFaDPHZdrojSingl_Proxy.ObdobiDPH(_duzp, Session.Current.ID);
                        if (string.IsNullOrEmpty(_obdobiDPH))
                        {
                            AvMessageBox.Show("Není možné vkládat záznamy do Evidence DPH pro neexistující období DPH.", agenda.NadpisNadAgendou, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    Hashtable htData = new Hashtable();
                    htData.Add("cObject_id", _dataForm.CObject_id.ToString());
                    // When the selected rate row has no id, a newly generated GUID is sent in its
                    // place.
                    htData.Add("cSazbaDPHTyp_id", (ciselnikSazbaDPHTyp.CurrentDataRow["id"] != DBNull.Value)
                                                        ? ciselnikSazbaDPHTyp.CurrentDataRow["id"].ToString()
                                                        : Guid.NewGuid().ToString());
                    /* datum vyber dokladu , pokluad , faktura */
                    htData.Add("duzp", UserFunction.DateTimeFormat(_duzp, "RRRR.MM.DD"));
                    htData.Add("cObject_name", _dataForm.TypDokladu.ToString());
                    htData.Add("onlyDoklad", true);
                    htData.Add("cFaDPHZdroj_id", _cFaDPHZdroj.ID);  //pokud je editace, pak se v tabulce odecita

                    dtEvidenceDPHSpoctiEvidovanouCastku = cBaseDataCommunication.VratTabulkuZSQL("cEvidenceDPHSpoctiEvidovanouCastku", Session.Current.ID, null, htData);
                    // These locals shadow the fields of the same names, so the sums stored by
                    // Nacti stay unchanged.
                    decimal _sumEvidovanoCastka = 0;
                    decimal _sumEvidovanoDPH = 0;

                    if (dtEvidenceDPHSpoctiEvidovanouCastku.Rows.Count > 0)
                    {
                        // Compute over rows with only null values returns DBNull, whose text is
                        // empty, so the sum stays 0 instead of failing to parse.
                        string hhh = dtEvidenceDPHSpoctiEvidovanouCastku.Compute("Sum (castka)", null).ToString();

                        if (!string.IsNullOrEmpty(hhh))
                        {
                            _sumEvidovanoCastka = decimal.Parse(hhh);
                        }
                    }
                    if (dtEvidenceDPHSpoctiEvidovanouCastku.Rows.Count > 0)
                    {
                        string hhh = dtEvidenceDPHSpoctiEvidovanouCastku.Compute("Sum (DPH)", null).ToString();

                        if (!string.IsNullOrEmpty(hhh))
                        {
                            _sumEvidovanoDPH = decimal.Parse(hhh);
                        }
                    }
                    // The typed amounts are added, so the checks judge the state after this save.
                    _sumEvidovanoCastka += txtCastkaZaklad.Hodnota.ToDecimal();
                    _sumEvidovanoDPH += txtCastkaDPH.Hodnota.ToDecimal();

                    decimal evidovano = _sumEvidovanoCastka + _sumEvidovanoDPH;

                    // Received documents, and cash or internal documents in JenSuma mode, may
                    // exceed the document total by at most 1. Example: total 1210 allows 1211.00,
                    // and 1211.50 is rejected.
                    if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad) ||
                        (_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cPKDoklad) && _dataForm.JenSuma) ||
                        (_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cUTInterniDoklad) && _dataForm.JenSuma))
                    {
                        if (_dataForm.CastkaCelkem.ToDecimal() + 1 < evidovano)
                        {
                            AvMessageBox.Show(string.Format("Pro přijatý daňový doklad není možné zadat částku s DPH vyšší o více než 1Kč než je na daňovém dokladu.\n\nČástka na dokladu:\t\t{0}\nČástka v evidenci DPH:\t{1}", _dataForm.CastkaCelkem.ToString(), evidovano), Agenda.Label, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.VydanyDoklad) && _dataForm.JenSuma)
                    {
                        // Issued documents in JenSuma mode get no tolerance: the registered total
                        // may not exceed the document total at all.
                        if (_dataForm.CastkaCelkem.ToDecimal() < evidovano)
                        {
                            AvMessageBox.Show(string.Format("Pro doklad není možné zadat částku s DPH vyšší než je na daňovém dokladu.\n\nČástka na dokladu:\t\t{0}\nČástka v evidenci DPH:\t{1}", _dataForm.CastkaCelkem.ToString(), evidovano), Agenda.Label, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.VydanyDoklad) && !_dataForm.JenSuma)//*** kontrola, ze nechci vlozit castku, ktera je vyssi o 1Kc nezli farda na danovem dokladu *** *
                    {
                        // Issued documents tracked per amount allow the base to exceed by 1, but
                        // the VAT must not exceed the document's VAT at all.
                        if (_dataForm.CastkaZaklad.ToDecimal() + 1 < _sumEvidovanoCastka)
                        {
                            AvMessageBox.Show(string.Format("Není možné uložit pro vydaný daňový doklad  součet částek základu DPH vyšší o více než 1Kč než je na daňovém dokladu.\n\nČástka na dokladu:\t\t{0}\nČástka základu DPH:\t\t{1}", _dataForm.CastkaZaklad.ToString(), _sumEvidovanoCastka.ToString()), Agenda.Label, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if (_dataForm.CastkaDPH.ToDecimal() < _sumEvidovanoDPH)
                        {
                            AvMessageBox.Show(string.Format("Není možné uložit pro vydaný daňový doklad součet  DPH vyšší než je na daňovém dokladu.\n\nČástka DPH na dokladu:\t{0}\nČástka  DPH:\t\t{1}", _dataForm.CastkaDPH.ToString(), _sumEvidovanoDPH), Agenda.Label, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    /* a moznost ukonceni formulare EvidenceDPH, kontrola, zda je evidence uzavrena , tj.  okamžka v evidenci je dostupne DPH uplatneno = max 1Kc rozdil při */
                    evidenceDPH = uzavritEvidenciDPH(evidovano, _sumEvidovanoCastka, _sumEvidovanoDPH);

                }
                catch (Exception ex)
                {
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
                    return false;
                }
            }
            // Reached both after the checks pass and when they are skipped for Samovymereni.
            return true;
        }
        /// <summary>
        /// Prepocitani castek v DS, part of Nacti 
        /// </summary>
        private void prepoctiCastky()
        {
            #region predpocitani castek v DS dtCastkyDleSazebDPH
            // Fills the per-rate boxes for each rate type on the document. Exactly one registered
            // row for that type is needed for it to count; no row, or more than one, counts as
            // nothing registered.
            foreach (DataRow dr in dtCastkyDleSazebDPH.Rows)
            {
                if (dr["typSazby"].ToString() == "O")
                {
                    DataRow[] res = dtEvidenceDPHSpoctiEvidovanouCastku.Select("typSazby = 'O'");
                    if (res.Length == 1)
                    {
                        // In JenSuma mode the boxes show what is registered for the rate, not what
                        // is free.
                        if (_dataForm.JenSuma)
                        //v případě jen samotné sumy, tato sumace z dtEvidenceDPHSpoctiEvidovanouCastku obsahuje odečtencí DPH Z Evidence DPH
                        {
                            txt_O.Hodnota = decimal.Parse(res[0]["castka"].ToString());
                            txt_O_DPH.Hodnota = decimal.Parse(res[0]["DPH"].ToString());
                        }
                        else
                        {   //v ostatních případech 
                            // Otherwise free = document amount − |registered|. Example: document
                            // base 1000 and registered −400 give 600. The absolute value makes
                            // negative registered amounts reduce the free amount too.
                            txt_O.Hodnota = decimal.Parse(dr["castka"].ToString()) - Math.Abs(decimal.Parse(res[0]["castka"].ToString()));
                            txt_O_DPH.Hodnota = decimal.Parse(dr["DPH"].ToString()) - Math.Abs(decimal.Parse(res[0]["DPH"].ToString()));
                        }
                    }
                    else
                    {
                        // With no matching registered row, JenSuma mode shows 0, and the other
                        // mode shows the full document amount as free.
                        if (_dataForm.JenSuma)
                        {
                            txt_O.Hodnota = 0;
                            txt_O_DPH.Hodnota = 0;
                        }
                        else
                        {
                            txt_O.Hodnota = decimal.Parse(dr["castka"].ToString());
                            txt_O_DPH.Hodnota = decimal.Parse(dr["DPH"].ToString());
                        }
                    }
                }
                else if (dr["typSazby"].ToString() == "S")
                {
                    DataRow[] res = dtEvidenceDPHSpoctiEvidovanouCastku.Select("typSazby = 'S'");
                    if (res.Length == 1)
                    {
                        if (_dataForm.JenSuma)
                        {
                            txt_S.Hodnota = decimal.Parse(res[0]["castka"].ToString());
                            txt_S_DPH.Hodnota = decimal.Parse(res[0]["DPH"].ToString());
                        }
                        else
                        {
                            txt_S.Hodnota = decimal.Parse(dr["castka"].ToString()) - Math.Abs(decimal.Parse(res[0]["castka"].ToString()));
                            txt_S_DPH.Hodnota = decimal.Parse(dr["DPH"].ToString()) - Math.Abs(decimal.Parse(res[0]["DPH"].ToString()));
                        }
                    }
                    else
                    {
                        if (_dataForm.JenSuma)
                        {
                            txt_S.Hodnota = 0;
                            txt_S_DPH.Hodnota = 0;
                        }
                        else
                        {
                            txt_S.Hodnota = decimal.Parse(dr["castka"].ToString());
                            txt_S_DPH.Hodnota = decimal.Parse(dr["DPH"].ToString());
                        }
                    }
                }
                else if (dr["typSazby"].ToString() == "Z")
                {
                    DataRow[] res = dtEvidenceDPHSpoctiEvidovanouCastku.Select("typSazby = 'Z'");
                    if (res.Length == 1)
                    {
                        if (_dataForm.JenSuma)
                        {
                            txt_Z.Hodnota = decimal.Parse(res[0]["castka"].ToString());
                            txt_Z_DPH.Hodnota = decimal.Parse(res[0]["DPH"].ToString());
                        }
                        else
                        {
                            txt_Z.Hodnota = decimal.Parse(dr["castka"].ToString()) - Math.Abs(decimal.Parse(res[0]["castka"].ToString()));
                            txt_Z_DPH.Hodnota = decimal.Parse(dr["DPH"].ToString()) - Math.Abs(decimal.Parse(res[0]["DPH"].ToString()));
                        }
                    }
                    else
                    {
                        if (_dataForm.JenSuma)
                        {
                            txt_Z.Hodnota = 0;
                            txt_Z_DPH.Hodnota = 0;
                        }
                        else
                        {
                            txt_Z.Hodnota = decimal.Parse(dr["castka"].ToString());
                            txt_Z_DPH.Hodnota = decimal.Parse(dr["DPH"].ToString());
                        }
                    }
                }
            }
            #endregion
        }
        private void txtCastka_castkaChanged(decimal castka, decimal sazba, bool zaklad)
        {
            // Detaches itself while dopoctiCastku writes the VAT box. Any castkaChanged raised
            // during that write finds no subscriber, so the recalculation cannot call itself
            // again.
            castkaChanged -= new afterCastkaChanged(txtCastka_castkaChanged);
            dopoctiCastku(castka, sazba, zaklad);
            castkaChanged += new afterCastkaChanged(txtCastka_castkaChanged);
        }

        /// <summary>
        /// Uzavri evidenci , pokud se rovna soucet evidovanych s castkou/DPH na DD+/-1 = je mozne uzavrit a je mozne realisovat nas, musi se testovat evidovaneDPH a DPH nebo zaklad v EvidovaneSecetspVSNezapocit
        /// uzavrit muzu pouze pro prijate, vydane doklady a jednoduchy DD , pro interni doklad uzavrit nemohu (vstup a vystup)
        /// </summary>
        /// <param name="castkaCelkem">suma zakladu a evidovaneho DPH = celkova uctovana castka s castkou DPH - co je evidovano v Evidenci DPH</param>
        /// <param name="castkaEvidovana">evdivovana castka v Evidenci DPH bez DPH = castka zakladu DPH </param>
        /// <param name="castkaDPH">evidovana DPH</param>
        /// <returns></returns>
        private bool uzavritEvidenciDPH(decimal castkaCelkem, decimal castkaEvidovana, decimal castkaDPH)
        {
            // Returns true when the register may be closed. The result only feeds evidenceDPH,
            // which saveForm passes to Save.
            bool result = false;
            if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad) ||
                        (_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cPKDoklad) && _dataForm.JenSuma) ||
                        (_dataForm.TypDokladu.Equals(AgEvidenceDPH.TypDokladu.cUTInterniDoklad) && _dataForm.JenSuma))
            {
                // An exact match with the document total closes at once. A registered total up to
                // 1 above it closes only after the user agrees; a lower total never closes.
                if (_dataForm.CastkaCelkem.ToDecimal() == castkaCelkem)
                {
                    return true;
                }
                else if (castkaCelkem >= _dataForm.CastkaCelkem.ToDecimal() && castkaCelkem <= _dataForm.CastkaCelkem.ToDecimal() + 1)
                {
                    if (AvMessageBox.Show("Rozdíl částek základu DPH + DPH všech záznamů v Evidenci DPH a částky s DPH na daňovém dokladu a přiřazených zálohách je menší než 1 Kč.\nChcete uzavřít evidenci DPH ?", Agenda.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        return true;
                    }
                }
            }
            else if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.VydanyDoklad) && _dataForm.JenSuma)
            {
                // Issued documents in JenSuma mode close only on an exact total match.
                if (_dataForm.CastkaCelkem.ToDecimal() == castkaCelkem)
                {
                    return true;
                }
            }
            else if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.VydanyDoklad) && !_dataForm.JenSuma)
            {
                // Issued documents tracked per amount need the exact VAT. The base may then match
                // exactly or be up to 1 higher with the user's consent.
                if (_dataForm.CastkaDPH.ToDecimal() == castkaDPH)
                {
                    if (castkaEvidovana == _dataForm.CastkaZaklad.ToDecimal())
                    {
                        return true;
                    }
                    else if (castkaEvidovana >= _dataForm.CastkaZaklad.ToDecimal() && castkaEvidovana <= _dataForm.CastkaZaklad.ToDecimal() + 1)
                    {
                        if (AvMessageBox.Show("Rozdíl v  hodnotě mezi  základem DPH v Evidenci DPH a daňovém dokladu je menší než 1 Kč.\nChcete uzavřít evidenci DPH ?", Agenda.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                        {
                            return true;
                        }
                    }
                }
            }
            // Every case not matched above leaves the register open.
            return result;
        }
        /// <summary>
        /// nemazat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newKey"></param>
        private void ciselnikSazbaDPHTyp2_AfterKeyChangeEvent(object sender, string newKey)
        {

        }
        /// <summary>
        /// nemazat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newKey"></param>
        private void ciselnikSazbaDPHTyp1_AfterKeyChangeEvent(object sender, string newKey)
        {

        }

        /// <summary>
        /// Rebuilds the base operation filter whenever the document type changes, so the offered
        /// operations follow the chosen type.
        /// </summary>
        private void ciselnikTypDokladu_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (!ReadOnly)
            {
                if (ciselnikUTOperace.CurrentDataView != null)
                {
                    string filter = ciselnikUTOperace.VratRowFilter();
                    if (filter.Trim().Length == 0)
                    {
                        filter = " 1 = 1 ";
                    }
                    // An empty document type drops the type condition, so the filter falls back to
                    // the lookup's own filter plus the kind condition.
                    if (!string.IsNullOrEmpty(newKey))
                    {
                        filter += string.Format(" and typyDokladu like '*{0}*' ", ciselnikTypDokladu.Display);
                    }
                    // The kind Z condition applies only while the operation lookup is limited to a
                    // rate, the same rule as in the rate-change handler.
                    if (!string.IsNullOrEmpty(ciselnikUTOperace.CSazbaDPHTyp_id))
                    {
                        filter += " and druhDokladu = 'Z' ";
                    }
                    ciselnikUTOperace.CurrentDataView.RowFilter = filter;
                }
            }
        }
        /// <summary>
        /// Same rebuild for the VAT operation lookup, with kind D.
        /// </summary>
        private void ciselnikTypDokladu_DPH_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (!ReadOnly)
            {
                if (ciselnikUTOperace_DPH.CurrentDataView != null)
                {
                    string filter = ciselnikUTOperace_DPH.VratRowFilter();
                    if (filter.Trim().Length == 0)
                    {
                        filter = " 1 = 1 ";
                    }
                    if (!string.IsNullOrEmpty(newKey))
                    {
                        filter += string.Format(" and typyDokladu like '*{0}*' ", ciselnikTypDokladu_DPH.Display);
                    }
                    if (!string.IsNullOrEmpty(ciselnikUTOperace_DPH.CSazbaDPHTyp_id))
                    {
                        filter += " and druhDokladu = 'D' ";
                    }
                    ciselnikUTOperace_DPH.CurrentDataView.RowFilter = filter;
                }
            }
        }

        /// <summary>
        /// The document-type list is limited to the chosen operation only while no type is chosen
        /// yet, or when the operation is cleared. Once a type is chosen, picking an operation
        /// leaves the type list alone.
        /// </summary>
        private void ciselnikUTOperace_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (string.IsNullOrEmpty(ciselnikTypDokladu.Key) || string.IsNullOrEmpty(newKey))
            {
                ciselnikTypDokladu.CUTOperace_id = newKey;
                ciselnikTypDokladu.NactiRucneData();
            }
        }
        /// <summary>
        /// The same rule for the VAT pair of lookups.
        /// </summary>
        private void ciselnikUTOperace_DPH_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (string.IsNullOrEmpty(ciselnikTypDokladu_DPH.Key) || string.IsNullOrEmpty(newKey))
            {
                ciselnikTypDokladu_DPH.CUTOperace_id = newKey;
                ciselnikTypDokladu_DPH.NactiRucneData();
            }
        }
        private void datDUZP_DateChanged(object sender, EventArgs e)
        {
            // Runs in ADD, or in EDIT when a date is present. OLD and SAVE ignore date changes.
            if (agenda.Operace.Equals("ADD") || (agenda.Operace.Equals("EDIT") && !datDUZP.Datum.IsNull))
            {
                // The reference day is the parent's DUZP in ADD and the record's saved DUZP in
                // EDIT, so only a real change of day triggers the work below.
                DateTime _todate = _dataForm.Duzp.ToDateTime();
                if (agenda.Operace.Equals("EDIT"))
                    _todate = _cFaDPHZdroj.Duzp.ToDateTime();

                if ((MathEx.RoundDown(_todate.ToOADate(), 0) != MathEx.RoundDown(datDUZP.Datum.ToDateTime().ToOADate(), 0)))
                {
                    if (agenda.Operace.Equals("EDIT"))
                    {
                        // In EDIT the saved period is kept and compared with the period of the new
                        // day. The flag and the old value go to Save.
                        obdobiOld = _cFaDPHZdroj.ObdobiDPH.ToString();
                        obdobiChanged = obdobiOld != cFaDPHZdrojSingl_Proxy.ObdobiDPH(datDUZP.Datum.ToDateTime(), Session.Current.ID);
                    }

                    Hashtable htData = new Hashtable();
                    htData.Add("cObject_name", _dataForm.TypDokladu.ToString());
                    htData.Add("cObject_id", _dataForm.CObject_id.ToString());
                    try
                    {
                        dtEvidovaneDPH = cBaseDataCommunication.VratTabulkuZSQL("cFaDPHZdrojAgenda", Session.Current.ID, "DPH_Z.[storno]=0 and CONVERT ( varchar(30) ,DPH_Z.[duzp],102 )='" + UserFunction.DateTimeFormat(datDUZP.Datum.ToDateTime(), "RRRR.MM.DD") + "'", htData);
                    }
                    catch (Exception ex)
                    {
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
                        return;
                    }
                    // The rate filter is replaced, not extended, and starts from platnost='P'.
                    // Because it is never empty, every exclusion is appended with and, and the
                    // vstup condition below also joins with and.
                    string _filter = "platnost='P' ";
                    foreach (DataRow dr in dtEvidovaneDPH.Rows)
                    {
                        if (agenda.Operace.Equals("EDIT"))
                        {
                            if (dr["cSazbaDPHTyp_id"].ToString().ToLower().Equals(_cFaDPHZdroj.CSazbaDPHTyp_id.ToString().ToLower()))
                            {
                                continue;
                            }
                        }
                        if (string.IsNullOrEmpty(_filter))
                            _filter = "id<>'" + dr["cSazbaDPHTyp_id"].ToString() + "'";
                        else
                            _filter += " and id<>'" + dr["cSazbaDPHTyp_id"].ToString() + "'";
                    }
                    // Always true here, since the filter starts non-empty.
                    if (!string.IsNullOrEmpty(_filter))
                        ciselnikSazbaDPHTyp.CurrentDataView.RowFilter = _filter;

                    // Unlike Nacti, the vstup condition is applied here for internal documents
                    // too, using the direction set by the last chosen rate.
                    if (_dataForm.TypDane.Equals(AgEvidenceDPH.TypDane.PrijatyDoklad))
                        ciselnikSazbaDPHTyp.CurrentDataView.RowFilter += string.IsNullOrEmpty(ciselnikSazbaDPHTyp.CurrentDataView.RowFilter) ? "vstup=1" : " and vstup=1";
                    else
                        ciselnikSazbaDPHTyp.CurrentDataView.RowFilter += string.IsNullOrEmpty(ciselnikSazbaDPHTyp.CurrentDataView.RowFilter) ? "vstup=0" : " and vstup=0";
                }
            }
        }
    }
}
