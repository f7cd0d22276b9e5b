/*
 * Edits a report style made of seven stacked sections: page header, group header, table header,
 * detail, report footer, group footer and page footer. Each section's colours, font, height and,
 * for all but the page sections, borders live in one section object, which the PropertyGrid edits
 * directly once its section button is clicked. Nacti fills these objects from the stored style and
 * its section records, or from the GeneralReportRdlc defaults, and builds a preview of labels
 * once. recreateReport restyles and restacks that preview after every paint, property change and
 * section click. Uloz checks that the style name is unique, packs each section object into strings
 * and saves the style together with its sections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio.RDReports;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Basic;
using CYVETO.Prizpusobeni;
using System.Drawing.Drawing2D;
using CYVETO.Sestavy;


namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Detail form of the style agenda. While editing, the seven section objects hold the values:
    /// the preview labels only mirror them, and the database records are written from them just
    /// before saving.
    /// </summary>
    public class frmRDReportDefinitionStyle
        : frmUlozAPridej, IDetailForm
    {
        #region fields
        private AvPanel pnlPropertyWindow;
        private AvPanel pnlPopis;
        private PropertyGrid propertyGrid;
        public CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh;
        /// <summary>
        /// _TableDetail is a TableField, so it also carries the alternate back and text colours
        /// used for every other detail row.
        /// </summary>
        private TableField _TableDetail;
        private GroupField _TableHeader;
        private GroupField _ReportFooter;
        private GroupField _GroupHeader;
        private GroupField _GroupFooter;
        /// <summary>
        /// Page header and footer are PageFields, and only their colours, font and height are used.
        /// </summary>
        private PageFields _PageHeader;
        private PageFields _PageFooter;
        private AvButton btnPageFooter;
        private AvButton btnGroupFooter;
        private AvButton btnReportFooter;
        private AvButton btnTableDetail;
        private AvButton btnTableHeader;
        private AvButton btnGroupHeader;
        private AvButton btnPageHeader;
        private AvLabel _labelPageHeader;
        private AvLabel _labelGroupHeader;
        /// <summary>
        /// Preview labels per section. initLabes fills the table header, detail, group footer and
        /// report footer lists, and recreateReport indexes their first and last items, so the lists
        /// must be filled before it runs.
        /// </summary>
        private List<AvLabel> _labelsTableHeader;
        /// <summary>
        /// Detail labels are added row by row, so index 0 is row 1 column 1 and the last item is
        /// the bottom-right cell.
        /// </summary>
        private List<AvLabel> _labelsTableDetail;
        private List<AvLabel> _labelsGroupFooter;
        private List<AvLabel> _labelsReportFooter;
        private AvLabel _labelPageFooter;
        private GeneralReportRdlc _generalReportRdlc;
        /// <summary>
        /// X position of the first preview column in every section: 10 in read-only mode, otherwise
        /// 10 px right of the section buttons (124 + 10 = 134 with the designer layout).
        /// </summary>
        private int leftReport;
        /// <summary>
        /// Default preview cell size: header and footer cells are 100 x 30, and detail cells are 10
        /// px lower (100 x 20).
        /// </summary>
        private int heightDefaultField;
        private int widthDefaultField;
        /// <summary>
        /// Width of the full-width page and group labels, taken as the right edge of the last table
        /// header cell minus 10; with 7 columns from x = 134 that is 134 + 6 * 103 + 100 - 10 =
        /// 842.
        /// </summary>
        private int reportWidth;
        private AvLabel lblPropertyWindowText;
        private CiselnikUzivatel ciselnikUzivatel;
        private AvLabel lblUzivatel;
        private AvLabel lblPopis;
        private AvTextBox txtPopis;
        private cRDReportDefinitionStyle _cRDReportDefinitionStyle;
        private List<cRDReportDefinitionStyleSection> _cRDReportDefinitionStyleSection_list;
        /// <summary>
        /// Number of preview columns in every multi-column section; Nacti replaces it with
        /// colCountDetail (8) when the form is read-only and loads an existing record.
        /// </summary>
        private int colCount = 7;
        private int colCountDetail = 8;
        /// <summary>
        /// Number of detail rows in the preview. recreateReport reads the row back as a single
        /// digit of the label name, so rows and columns must each stay within 1..9.
        /// </summary>
        private int rowCount = 9;
        private object thisLock = new object();
        /// <summary>
        /// Gap in pixels between preview cells and between sections, both across and down.
        /// </summary>
        private int _spacing = 3;
        #endregion // fields


        /// <summary>
        /// Konstruktor pro formulář definice stylu sestavy
        /// </summary>               
        /// <param name="agenda">Aktuální agenda</param>
        public frmRDReportDefinitionStyle(PraAgenda agenda)
            : base()
        {
            // The controls must exist before inicializujPrava assigns their permission keys and
            // CheckSecurity evaluates them.
            InitializeComponent();
            this.inicializujPrava();

            // Saving goes only through ItemUloz; the save-and-add item is disabled and hidden
            // below.
            this.btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
#pragma warning disable 618 // Deprecated
            this.btnUloz.ItemUlozAPridej.Enabled = false;
            this.btnUloz.ItemUlozAPridej.Visible = false;
#pragma warning restore 618

                // Empty style object for the session; Nacti replaces it with the loaded record for
                // an existing style, and for a new style this instance is the one saved.
                _cRDReportDefinitionStyle = new cRDReportDefinitionStyle(Session.Current.ID);

                // One property object per section; these are what the PropertyGrid edits and what
                // recreateReport and fillClassesFromProperty read.
                _PageHeader = new PageFields();
                _GroupHeader = new GroupField();
                _TableHeader = new GroupField();
                _TableDetail = new TableField();
                _ReportFooter = new GroupField();
                _GroupFooter = new GroupField();
                _PageFooter = new PageFields();

                // The labels are created here but get their text, position and parent only in
                // initLabes.
                _labelPageHeader = new AvLabel();
                _labelGroupHeader = new AvLabel();
                _labelsTableHeader = new List<AvLabel>();
                _labelsTableDetail = new List<AvLabel>();
                _labelsReportFooter = new List<AvLabel>();
                _labelsGroupFooter = new List<AvLabel>();
                _labelPageFooter = new AvLabel();

                // Supplies the default section styles that setDefaulValues copies for a new
                // record.
                _generalReportRdlc = new GeneralReportRdlc();

                heightDefaultField = 30;
                widthDefaultField = 100;
            // Overrides the designer setting, which hides the toolbar.
            propertyGrid.ToolbarVisible = true;
            // Border lines are drawn straight onto HorniPanel and vanish on each repaint, so the
            // whole preview is rebuilt whenever the form paints.
            Paint += new PaintEventHandler(frmRDReportDefinitionStyle_Paint);

            this.ReadLookups();

        } // konstruktor

        /// <summary>
        /// recreateReport needs the label lists that Nacti fills through initLabes.
        /// </summary>
        void frmRDReportDefinitionStyle_Paint(object sender, PaintEventArgs e)
        {
            this.recreateReport();
        }

        private void inicializujPrava()
        {
            // Binds the name box and the owner picker to their permission keys before
            // CheckSecurity applies them.
            this.txtPopis.GuidProPravo = "cRDReportDefinitionStyle_poznamka";
            this.ciselnikUzivatel.GuidProPravo = "cRDReportDefinitionStyle_cUzivatel_id_vlastnik";
            this.CheckSecurity();

        } // inicializujPrava

        #region InicializaceComponent

        /// <summary>
        /// Designer layout: the section buttons are stacked at x = 17 every 23 px from y = 67 and
        /// all go to btnSection_Click. The property grid is docked in a panel anchored on the
        /// right, the owner picker and its label are hidden, and the style name is mandatory.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPageFooter = new CYVETO.WinControls.Basic.AvButton();
            this.btnGroupFooter = new CYVETO.WinControls.Basic.AvButton();
            this.btnReportFooter = new CYVETO.WinControls.Basic.AvButton();
            this.btnTableDetail = new CYVETO.WinControls.Basic.AvButton();
            this.btnTableHeader = new CYVETO.WinControls.Basic.AvButton();
            this.btnGroupHeader = new CYVETO.WinControls.Basic.AvButton();
            this.btnPageHeader = new CYVETO.WinControls.Basic.AvButton();
            this.pnlPropertyWindow = new CYVETO.WinControls.Basic.AvPanel();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.pnlPopis = new CYVETO.WinControls.Basic.AvPanel();
            this.ciselnikUzivatel = new CYVETO.WinControls.Ciselniky.CiselnikUzivatel();
            this.lblUzivatel = new CYVETO.WinControls.Basic.AvLabel();
            this.lblPopis = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPopis = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblPropertyWindowText = new CYVETO.WinControls.Basic.AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.pnlPropertyWindow.SuspendLayout();
            this.pnlPopis.SuspendLayout();
            this.SuspendLayout();

            this.btnUloz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUloz.Location = new System.Drawing.Point(458, 9);
            this.btnUloz.TabIndex = 0;

            this.btnZrus.Location = new System.Drawing.Point(583, 9);
            this.btnZrus.TabIndex = 1;

            this.DolniPanel.Location = new System.Drawing.Point(0, 616);
            this.DolniPanel.Size = new System.Drawing.Size(1117, 40);
            this.DolniPanel.TabIndex = 1;

            this.HorniPanel.BackColor = System.Drawing.Color.White;
            this.HorniPanel.Controls.Add(this.lblPropertyWindowText);
            this.HorniPanel.Controls.Add(this.btnPageFooter);
            this.HorniPanel.Controls.Add(this.pnlPropertyWindow);
            this.HorniPanel.Controls.Add(this.btnGroupFooter);
            this.HorniPanel.Controls.Add(this.btnReportFooter);
            this.HorniPanel.Controls.Add(this.btnTableDetail);
            this.HorniPanel.Controls.Add(this.btnPageHeader);
            this.HorniPanel.Controls.Add(this.btnTableHeader);
            this.HorniPanel.Controls.Add(this.btnGroupHeader);
            this.HorniPanel.Controls.Add(this.pnlPopis);
            this.HorniPanel.Size = new System.Drawing.Size(1117, 616);
            this.HorniPanel.TabIndex = 0;

            this.btnPageFooter.Location = new System.Drawing.Point(17, 205);
            this.btnPageFooter.Name = "btnPageFooter";
            this.btnPageFooter.Size = new System.Drawing.Size(107, 23);
            this.btnPageFooter.TabIndex = 0;
            this.btnPageFooter.Text = "Patička stránky";
            this.btnPageFooter.TriTecky = false;
            this.btnPageFooter.UseVisualStyleBackColor = true;
            this.btnPageFooter.Click += new System.EventHandler(this.btnSection_Click);

            this.btnGroupFooter.Location = new System.Drawing.Point(17, 182);
            this.btnGroupFooter.Name = "btnGroupFooter";
            this.btnGroupFooter.Size = new System.Drawing.Size(107, 23);
            this.btnGroupFooter.TabIndex = 0;
            this.btnGroupFooter.Text = "Patička seskupení";
            this.btnGroupFooter.TriTecky = false;
            this.btnGroupFooter.UseVisualStyleBackColor = true;
            this.btnGroupFooter.Click += new System.EventHandler(this.btnSection_Click);

            this.btnReportFooter.Location = new System.Drawing.Point(17, 159);
            this.btnReportFooter.Name = "btnReportFooter";
            this.btnReportFooter.Size = new System.Drawing.Size(107, 23);
            this.btnReportFooter.TabIndex = 0;
            this.btnReportFooter.Text = "Patička sestavy";
            this.btnReportFooter.TriTecky = false;
            this.btnReportFooter.UseVisualStyleBackColor = true;
            this.btnReportFooter.Click += new System.EventHandler(this.btnSection_Click);

            this.btnTableDetail.Location = new System.Drawing.Point(17, 136);
            this.btnTableDetail.Name = "btnTableDetail";
            this.btnTableDetail.Size = new System.Drawing.Size(107, 23);
            this.btnTableDetail.TabIndex = 0;
            this.btnTableDetail.Text = "Detail";
            this.btnTableDetail.TriTecky = false;
            this.btnTableDetail.UseVisualStyleBackColor = true;
            this.btnTableDetail.Click += new System.EventHandler(this.btnSection_Click);

            this.btnTableHeader.Location = new System.Drawing.Point(17, 113);
            this.btnTableHeader.Name = "btnTableHeader";
            this.btnTableHeader.Size = new System.Drawing.Size(107, 23);
            this.btnTableHeader.TabIndex = 0;
            this.btnTableHeader.Text = "Hlavička detailu";
            this.btnTableHeader.TriTecky = false;
            this.btnTableHeader.UseVisualStyleBackColor = true;
            this.btnTableHeader.Click += new System.EventHandler(this.btnSection_Click);

            this.btnGroupHeader.Location = new System.Drawing.Point(17, 90);
            this.btnGroupHeader.Name = "btnGroupHeader";
            this.btnGroupHeader.Size = new System.Drawing.Size(107, 23);
            this.btnGroupHeader.TabIndex = 0;
            this.btnGroupHeader.Text = "Hlavička sekupení";
            this.btnGroupHeader.TriTecky = false;
            this.btnGroupHeader.UseVisualStyleBackColor = true;
            this.btnGroupHeader.Click += new System.EventHandler(this.btnSection_Click);

            this.btnPageHeader.Location = new System.Drawing.Point(17, 67);
            this.btnPageHeader.Name = "btnPageHeader";
            this.btnPageHeader.Size = new System.Drawing.Size(107, 23);
            this.btnPageHeader.TabIndex = 0;
            this.btnPageHeader.Text = "Hlavička stránky";
            this.btnPageHeader.TriTecky = false;
            this.btnPageHeader.UseVisualStyleBackColor = true;
            this.btnPageHeader.Click += new System.EventHandler(this.btnSection_Click);

            this.pnlPropertyWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPropertyWindow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlPropertyWindow.Controls.Add(this.propertyGrid);
            this.pnlPropertyWindow.Location = new System.Drawing.Point(877, 50);
            this.pnlPropertyWindow.Name = "pnlPropertyWindow";
            this.pnlPropertyWindow.Size = new System.Drawing.Size(240, 566);
            this.pnlPropertyWindow.TabIndex = 0;

            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(240, 566);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);

            this.pnlPopis.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPopis.Controls.Add(this.ciselnikUzivatel);
            this.pnlPopis.Controls.Add(this.lblUzivatel);
            this.pnlPopis.Controls.Add(this.lblPopis);
            this.pnlPopis.Controls.Add(this.txtPopis);
            this.pnlPopis.Location = new System.Drawing.Point(0, 0);
            this.pnlPopis.Name = "pnlPopis";
            this.pnlPopis.Size = new System.Drawing.Size(878, 51);
            this.pnlPopis.TabIndex = 0;

            this.ciselnikUzivatel.DalsiWhere = null;
            this.ciselnikUzivatel.Display = "";
            this.ciselnikUzivatel.DisplayWidth = 96;
            this.ciselnikUzivatel.FillText = true;
            this.ciselnikUzivatel.JsemVeFiltru = false;
            this.ciselnikUzivatel.Key = null;
            this.ciselnikUzivatel.Location = new System.Drawing.Point(544, 16);
            this.ciselnikUzivatel.MaxLength = 32767;
            this.ciselnikUzivatel.MenuAgendy = ((CYVETO.MileRio.AvSeznamMenu)(null));
            this.ciselnikUzivatel.ModAddParams = false;
            this.ciselnikUzivatel.MultiCiselnikVSestave = ((CYVETO.WinControls.CiselnikyWhere.ObecnyMultiselectWhere)(null));
            this.ciselnikUzivatel.Name = "ciselnikUzivatel";
            this.ciselnikUzivatel.NenastavovatNahodnouHodnotu = false;
            this.ciselnikUzivatel.ObjektVyplneneHodnoty = ((CYVETO.MileRio.Interfaces.VyplneneHodnoty)(null));
            this.ciselnikUzivatel.ParametryProAgendu = ((CYVETO.WinControls.Custom.DefiniceParametruProAgendu)(null));
            this.ciselnikUzivatel.PictureBoxProNevyplneny = null;
            this.ciselnikUzivatel.PolozkaContextMenu = ((System.Windows.Forms.ContextMenu)(null));
            this.ciselnikUzivatel.SelectionLength = 0;
            this.ciselnikUzivatel.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = ((CYVETO.Sys.XamlPrizpusobeni.ICiselnik[])(null));
            this.ciselnikUzivatel.Size = new System.Drawing.Size(296, 24);
            this.ciselnikUzivatel.CYVETOWinFormHost = ((CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost)(null));
            this.ciselnikUzivatel.TabIndex = 2;
            this.ciselnikUzivatel.Visible = false;
            this.ciselnikUzivatel.VsechnyVyrazy = false;
            this.ciselnikUzivatel.Where = null;
            this.ciselnikUzivatel.WHEre = null;

            this.lblUzivatel.Location = new System.Drawing.Point(490, 19);
            this.lblUzivatel.Name = "lblUzivatel";
            this.lblUzivatel.Size = new System.Drawing.Size(48, 13);
            this.lblUzivatel.TabIndex = 1;
            this.lblUzivatel.Text = "Uživatel:";
            this.lblUzivatel.Visible = false;

            this.lblPopis.Location = new System.Drawing.Point(14, 19);
            this.lblPopis.Name = "lblPopis";
            this.lblPopis.Size = new System.Drawing.Size(65, 13);
            this.lblPopis.TabIndex = 1;
            this.lblPopis.Text = "Název stylu:";

            this.txtPopis.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPopis.Location = new System.Drawing.Point(85, 16);
            this.txtPopis.Name = "txtPopis";
            this.txtPopis.NenastavovatNahodnouHodnotu = false;
            this.txtPopis.ObjektVyplneneHodnoty = ((CYVETO.MileRio.Interfaces.VyplneneHodnoty)(null));
            this.txtPopis.Povinne = true;
            this.txtPopis.Size = new System.Drawing.Size(380, 20);
            this.txtPopis.CYVETOWinFormHost = ((CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost)(null));
            this.txtPopis.TabIndex = 0;

            this.lblPropertyWindowText.AutoSize = false;
            this.lblPropertyWindowText.Location = new System.Drawing.Point(887, 14);
            this.lblPropertyWindowText.Name = "lblPropertyWindowText";
            this.lblPropertyWindowText.Size = new System.Drawing.Size(217, 23);
            this.lblPropertyWindowText.TabIndex = 1;
            this.lblPropertyWindowText.Text = "";
            this.lblPropertyWindowText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.NadpisNadForm = "Zadání definice stylu sestavy";
            this.Name = "frmRDReportDefinitionStyle";
            this.Size = new System.Drawing.Size(1117, 656);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.pnlPropertyWindow.ResumeLayout(false);
            this.pnlPopis.ResumeLayout(false);
            this.pnlPopis.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion //InicializaceComponent


        #region IDetailForm interface

        /// <summary>
        /// Metoda pro nahrání detailu agendy na danou instanci datové položky definice stylu.
        /// </summary>
        /// <param name="uid">jednoznačný identifikátor položky.</param>
        /// <param name="dr">data.</param>
        public void Nacti(string uid, DataRow dr)
        {
            // A null row means a new style, so defaults are used and no records are loaded.
            if (dr != null)
            {

                // Keeps the preview from being built twice, because initLabes appends labels to
                // the lists and to HorniPanel on every call.
                if (this._labelsTableHeader.Count == 0)//nebylo spusteno pri paintu
                {
                    // Read-only mode hides the section buttons, so the preview starts at x = 10
                    // and gets the eighth column; otherwise it starts 10 px right of the buttons.
                    this.leftReport = base.ReadOnly ? 10 : this.btnPageHeader.Bounds.Right + 10;
                    if (base.ReadOnly)
                        this.colCount = this.colCountDetail;

                    this.initLabes();
                    // With 8 read-only columns from x = 10, the last cell's right edge is 10 + 7 *
                    // 103 + 100 = 831, so reportWidth = 821.
                    this.reportWidth = this._labelsTableHeader[this._labelsTableHeader.Count - 1].Bounds.Right - 10;


                }

                // ClientLoad returns the record for uid, and its name and owner are then copied
                // into the edit controls.
                this._cRDReportDefinitionStyle = (cRDReportDefinitionStyle)this._cRDReportDefinitionStyle.ClientLoad(uid);
                this.txtPopis.Text = this._cRDReportDefinitionStyle.Popis.ToString();
                this.ciselnikUzivatel.Key = this._cRDReportDefinitionStyle.CUzivatel_id_vlastnik.ToString();

                // Section records are matched to the style by comparing the string form of their
                // style id with uid.
                this._cRDReportDefinitionStyleSection_list = cRDReportDefinitionStyleSection.LoadToList(Session.Current.ID, HL => HL.CRDReportDefinitionStyle_id.ToString() == uid);

                // Copies each loaded section's strings into the matching section object; a section
                // without a record keeps its previous values.
                this.fillPropertiesFromTable();
                // In read-only mode the preview is refreshed here directly.
                if (base.ReadOnly) this.recreateReport();
            }
            else
            {
                // Defaults must be set before the preview is first drawn, because recreateReport
                // takes all sizes and colours from the section objects.
                this.setDefaulValues();
                // For a new style the preview always starts beside the buttons and uses colCount
                // columns.
                this.leftReport = this.btnPageHeader.Bounds.Right + 10;
                this.initLabes();
                this.reportWidth = this._labelsTableHeader[this._labelsTableHeader.Count - 1].Bounds.Right - 10;

                // Starts with no records; fillClassesFromProperty appends the seven section
                // records when a new style is saved.
                this._cRDReportDefinitionStyleSection_list = new List<cRDReportDefinitionStyleSection>();
            }

            // Read-only view: the controls are locked and all editing tools are hidden, so only
            // the preview remains.
            if (base.ReadOnly)
            {
                this.SetReadOnly();
                this.btnPageHeader.Visible = false;
                this.btnGroupHeader.Visible = false;
                this.btnTableHeader.Visible = false;
                this.btnTableDetail.Visible = false;
                this.btnReportFooter.Visible = false;
                this.btnGroupFooter.Visible = false;
                this.btnPageFooter.Visible = false;
                this.pnlPropertyWindow.Visible = false;
            }

        } // Nacti


        #endregion IDetailForm interface

        #region ovladani

        /// <summary>
        /// Metoda pro uložení detailu instance záznamu definice stylu.
        /// Metoda ověří vstupní data a pokud jsou v pořádku vloží nová data do databáze.
        /// </summary>
        /// <returns>Metoda vrací výsledek kontroly vstupních dat.</returns>
        private bool Uloz()
        {
            // The return value reflects the validation result and whether saving succeeded. Errors
            // thrown while saving are reported through UserErrors.
            bool 
                save = this.CheckControl();
            if (save)
            {
                try
                {
                    // Section objects are converted into record fields first, so the saved records
                    // hold the current property grid values.
                    this.fillClassesFromProperty();
                    // SaveStyle stores the style with its section list and returns a string that
                    // the agenda grid uses to refresh the matching row.
                    string result
                        = cRDReportDefinitionStyleSingle_Proxy.SaveStyle(this._cRDReportDefinitionStyle, this._cRDReportDefinitionStyleSection_list);
                    ((IDataGridProAgendu)((AgendaGrid)this.Agenda).GridProZobrazeniDat).RefreshRow(result);
                }
                catch (Exception e)
                {
                    // Any exception from conversion, saving or the grid refresh is reported here
                    // and makes Uloz return false, so btnUloz_Click keeps the form open.
                    CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
                    save = false;
                }
            }
            return save;

        }//Uloz


        /// <summary>
        /// Metoda testující platnost zadaných dat.
        /// </summary>
        /// <returns>Pokud je vše v porádku metoda vrací True.</returns>
        public override bool CheckControl()
        {
            // Base checks run first, including the mandatory style name; the database is queried
            // only if they pass.
            bool 
                ok = base.CheckControl();
            if (ok)
            {
                // Counts other styles with the same name, leaving out this record's own id so that
                // saving again under an unchanged name passes. Single quotes are doubled, so the
                // name Team's becomes popis='Team''s'.
                int
                    n = CYVETODataCommunication.GetResultRowCountFromDataStore("cRDReportDefinitionStyle", Session.Current.ID, string.Format("popis='{0}' and id != '{1}'  ", this.txtPopis.Text.Replace("'", "''"), DBGuid.GetNotNullValue(this._cRDReportDefinitionStyle.ID).ToString()));
                // Any match blocks saving, and the user is told that the name is already taken.
                if (n > 0)
                {
                    ok = false;
                    CYVETOAplication.MessageBox.Show("Uživatelský styl s tímto popisem již existuje.", this.Agenda.NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Question);
                }
            }
            return ok;

        } //CheckControl


        #endregion
        #region events
        /// <summary>
        /// Metoda ošetřující událost kliknutí na tlačítko 'Ulož.
        /// Zavolá metodu Ulož a pokud je vše v pořádku zavře formulář.
        /// </summary>
        /// <param name="sender">Prvek, který odeslal událost.</param>
        /// <param name="e">Aplikační data předaná v události.</param>
        void btnUloz_Click(object sender, EventArgs e)
        {
            // The form closes only after validation and the save both succeed; on failure it stays
            // open with the entered values.
            if (Uloz()) this.Thisform.Close();
        }
        #endregion events

        /// <summary>
        /// Fills all seven section objects from the GeneralReportRdlc defaults. The group header
        /// and footer come from its group definition style and the report footer from its table
        /// footer section, and the detail also gets the alternate row colours.
        /// </summary>
        private void setDefaulValues()
        {
            setDefaulValuesPage(_PageHeader, this._generalReportRdlc.ReportSections.PageHeader);
            setDefaulValuesGroup(_GroupHeader, this._generalReportRdlc.GroupDefinitionStyle.GroupHeader);
            setDefaulValuesGroup(_TableHeader, this._generalReportRdlc.ReportSections.TableHeader);
            setDefaulValuesGroup(_TableDetail, this._generalReportRdlc.ReportSections.TableDetail);
            _TableDetail.BackAlternateColor = this._generalReportRdlc.ReportSections.TableDetail.BackgroundColorAlternate;
            _TableDetail.TextAlternateColor = this._generalReportRdlc.ReportSections.TableDetail.TextColorAlternate;
            setDefaulValuesGroup(_ReportFooter, this._generalReportRdlc.ReportSections.TableFooter);
            setDefaulValuesGroup(_GroupFooter, this._generalReportRdlc.GroupDefinitionStyle.GroupFooter);
            setDefaulValuesPage(_PageFooter, this._generalReportRdlc.ReportSections.PageFooter);

        }

        /// <summary>
        /// Copies the properties shared by all sections: background, text colour, font and height.
        /// </summary>
        private void setDefaulValuesPage(PageFields _page, GeneralReportRdlc.Section _section)
        {
            _page.BackColor = _section.BackgroundColor;
            _page.ForeColor = _section.TextColor;
            _page.Font = _section.Font;
            _page.Vyska = _section.Height;
        }

        /// <summary>
        /// A GroupField is also a PageFields, so the shared part is copied first. The common border
        /// supplies colour, style and width, and each side is shown unless that side's own style is
        /// None.
        /// </summary>
        private void setDefaulValuesGroup(GroupField _group, GeneralReportRdlc.Section _section)
        {
            this.setDefaulValuesPage(_group, _section);
            _group.BorderColor = _section.Borders.Border.Color;
            _group.BorderStyle = _section.Borders.Border.Style;
            _group.BorderWidth = _section.Borders.Border.Width;
            _group.BottomVisible = !(_section.Borders.BottomBorder.Style == GeneralReportRdlc.BorderStyle.None);
            _group.TopVisible = !(_section.Borders.TopBorder.Style == GeneralReportRdlc.BorderStyle.None);
            _group.LeftVisible = !(_section.Borders.LeftBorder.Style == GeneralReportRdlc.BorderStyle.None);
            _group.RigthVisible = !(_section.Borders.RightBorder.Style == GeneralReportRdlc.BorderStyle.None);
        }

        /// <summary>
        /// Every edit in the property grid shows in the preview at once.
        /// </summary>
        void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            this.recreateReport();
        }

        /// <summary>
        /// Restyles and restacks the preview from top to bottom. Each section starts _spacing px
        /// below the bottom of the one before, its height is its Vyska converted to pixels, and its
        /// button is moved to the same top. Borders are drawn last, once all positions are final.
        /// </summary>
        private void recreateReport()
        {
                // Repaints the panel first, so lines from earlier drawLines calls are cleared
                // before the new ones are drawn.
                HorniPanel.Refresh();
                // The page header spans reportWidth, and its top stays where initLabes put it, 10
                // px below the name panel.
                this._labelPageHeader.Size = new Size(this.reportWidth, convert_mm_to_px(this._PageHeader.Vyska));
                this._labelPageHeader.Font = this._PageHeader.Font;
                this._labelPageHeader.BackColor = this._PageHeader.BackColor;
                this._labelPageHeader.ForeColor = this._PageHeader.ForeColor;
                this.btnPageHeader.Top = this._labelPageHeader.Top;

                this._labelGroupHeader.Top = this._labelPageHeader.Bounds.Bottom + this._spacing;
                this._labelGroupHeader.Size = new Size(this.reportWidth, convert_mm_to_px(this._GroupHeader.Vyska));
                this._labelGroupHeader.Font = this._GroupHeader.Font;

                this._labelGroupHeader.BackColor = this._GroupHeader.BackColor;
                this._labelGroupHeader.ForeColor = this._GroupHeader.ForeColor;
                this.btnGroupHeader.Top = this._labelGroupHeader.Top;

                int left = this.leftReport;
                int top = this._labelGroupHeader.Bounds.Bottom + this._spacing;
                // All table header cells share one top and one height; their lefts and widths stay
                // as initLabes set them.
                foreach (AvLabel l in this._labelsTableHeader)
                {
                    AvLabel label = l;
                    label.Font = this._TableHeader.Font;
                    label.ForeColor = this._TableHeader.ForeColor;
                    label.BackColor = this._TableHeader.BackColor;
                    label.Height = convert_mm_to_px(this._TableHeader.Vyska);
                    label.Top = top;
                }
                this.btnTableHeader.Top = this._labelsTableHeader[0].Bounds.Top;

                // The detail starts below the table header; for example, a header at top 100 with
                // Vyska 6 (30 px) puts the detail at 133.
                top = this._labelsTableHeader[0].Bounds.Bottom + this._spacing;
                int currentRow = 1;
                foreach (AvLabel l in this._labelsTableDetail)
                {
                    AvLabel label = l;
                    label.Font = this._TableDetail.Font;
                    // Reads the row digit from the label name: for lblDetail37 the second-to-last
                    // character is 3.
                    int number = int.Parse(label.Name.Substring(label.Name.Length - 2, 1));
                    // Even rows use the normal colours and odd rows the alternate ones, so row 1
                    // shows the alternate colours.
                    if (number % 2 == 0)
                    {
                        label.ForeColor = this._TableDetail.ForeColor;
                        label.BackColor = this._TableDetail.BackColor;
                    }
                    else
                    {
                        label.ForeColor = this._TableDetail.TextAlternateColor;
                        label.BackColor = this._TableDetail.BackAlternateColor;
                    }
                    label.Height = convert_mm_to_px(this._TableDetail.Vyska);
                    // Moves down one row whenever the first label of a new row is reached. Because
                    // currentRow starts at 1, row 1 stays at the starting top; with Vyska 4 (20
                    // px) the rows are 23 px apart.
                    if (number > currentRow)
                    {
                        top += label.Height + this._spacing;
                        currentRow = number;
                    }
                    label.Top = top;
                }
                this.btnTableDetail.Top = this._labelsTableDetail[0].Bounds.Top;

                // The group footer goes below the last detail label, which is the bottom of the
                // last row.
                top = this._labelsTableDetail[this._labelsTableDetail.Count - 1].Bounds.Bottom + this._spacing;
                left = this.leftReport;
                foreach (AvLabel l in this._labelsGroupFooter)
                {
                    AvLabel label = l;
                    label.Font = this._GroupFooter.Font;
                    label.ForeColor = this._GroupFooter.ForeColor;
                    label.BackColor = this._GroupFooter.BackColor;
                    label.Height = convert_mm_to_px(this._GroupFooter.Vyska);
                    label.Top = top;
                }
                this.btnGroupFooter.Top = this._labelsGroupFooter[0].Bounds.Top;

                // The report footer and the page footer follow the first label of the section
                // above, which has the same top and height as the rest of that section.
                top = this._labelsGroupFooter[0].Bounds.Bottom + this._spacing;
                left = this.leftReport;
                foreach (AvLabel l in this._labelsReportFooter)
                {
                    AvLabel label = l;
                    label.Font = this._ReportFooter.Font;
                    label.ForeColor = this._ReportFooter.ForeColor;
                    label.BackColor = this._ReportFooter.BackColor;
                    label.Height = convert_mm_to_px(this._ReportFooter.Vyska);
                    label.Top = top;
                }
                this.btnReportFooter.Top = this._labelsReportFooter[0].Bounds.Top;


                this._labelPageFooter.Top = this._labelsReportFooter[0].Bounds.Bottom + this._spacing;
                this._labelPageFooter.Size = new Size(this.reportWidth, convert_mm_to_px(this._PageFooter.Vyska));
                this._labelPageFooter.Font = this._PageFooter.Font;
                this._labelPageFooter.BackColor = this._PageFooter.BackColor;
                this._labelPageFooter.ForeColor = this._PageFooter.ForeColor;
                this.btnPageFooter.Top = this._labelPageFooter.Bounds.Top;


                // Only the group header and the multi-column sections get border lines; the page
                // header and footer are drawn without them.
                this.drawLines(this._labelGroupHeader, this._GroupHeader.BorderStyle, this._GroupHeader.BorderColor, this._GroupHeader.LeftVisible, this._GroupHeader.RigthVisible, this._GroupHeader.BottomVisible, this._GroupHeader.TopVisible, this._GroupHeader.BorderWidth);
                Label label1;
                // Each cell gets its own rectangle of lines, so neighbouring cells 3 px apart show
                // separate borders.
                foreach (AvLabel l in this._labelsTableHeader)
                {
                    label1 = l;
                    this.drawLines(label1, this._TableHeader.BorderStyle, this._TableHeader.BorderColor, this._TableHeader.LeftVisible, this._TableHeader.RigthVisible, this._TableHeader.BottomVisible, this._TableHeader.TopVisible, this._TableHeader.BorderWidth);
                }
                foreach (AvLabel l in this._labelsTableDetail)
                {
                    label1 = l;
                    this.drawLines(label1, this._TableDetail.BorderStyle, this._TableDetail.BorderColor, this._TableDetail.LeftVisible, this._TableDetail.RigthVisible, this._TableDetail.BottomVisible, this._TableDetail.TopVisible, this._TableDetail.BorderWidth);
                }
                foreach (AvLabel l in this._labelsGroupFooter)
                {
                    label1 = l;
                    this.drawLines(label1, this._GroupFooter.BorderStyle, this._GroupFooter.BorderColor, this._GroupFooter.LeftVisible, this._GroupFooter.RigthVisible, this._GroupFooter.BottomVisible, this._GroupFooter.TopVisible, this._GroupFooter.BorderWidth);
                }
                foreach (AvLabel l in this._labelsReportFooter)
                {
                    label1 = l;
                    this.drawLines(label1, this._ReportFooter.BorderStyle, this._ReportFooter.BorderColor, this._ReportFooter.LeftVisible, this._ReportFooter.RigthVisible, this._ReportFooter.BottomVisible, this._ReportFooter.TopVisible, this._ReportFooter.BorderWidth);
                }
        }

        /// <summary>
        /// Draws the chosen sides of a label's rectangle onto HorniPanel with a pen of the given
        /// colour and width. The top, bottom and left lines lie one pixel outside the label, while
        /// the right line sits at Bounds.Right, which is already the first pixel past the label.
        /// The drawing is not kept, so it has to be repeated after any repaint.
        /// </summary>
        private void drawLines(Label _label, CYVETO.Sestavy.GeneralReportRdlc.BorderStyle _borderStyle, Color _borderColor, bool _leftVisible, bool _rightVisible, bool _bottomVisible, bool _topVisible, int _borderwidth)
        {
            System.Drawing.Drawing2D.DashStyle
                dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Double is shown as a dash-dot-dot line. Styles without a case, such as None, keep a
            // solid line, because whether a side appears depends only on its visibility flag.
            switch (_borderStyle)
            {
                case GeneralReportRdlc.BorderStyle.Dashed:

                    dashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case GeneralReportRdlc.BorderStyle.Dotted:
                    dashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case GeneralReportRdlc.BorderStyle.Double:
                    dashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    break;
                case GeneralReportRdlc.BorderStyle.Solid:
                    dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;

            }
            Brush borderBrush = new SolidBrush(_borderColor);
            Pen pen = new Pen(borderBrush, _borderwidth);
            pen.DashStyle = dashStyle;
            Graphics g = HorniPanel.CreateGraphics();
            pen.Brush = borderBrush;
            if (_topVisible) g.DrawLine(pen, _label.Left, _label.Bounds.Top - 1, _label.Bounds.Right, _label.Bounds.Top - 1);
            if (_bottomVisible) g.DrawLine(pen, _label.Left, _label.Bounds.Bottom + 1, _label.Bounds.Right, _label.Bounds.Bottom + 1);
            if (_leftVisible) g.DrawLine(pen, _label.Left - 1, _label.Bounds.Top, _label.Left - 1, _label.Bounds.Bottom + 1);
            if (_rightVisible) g.DrawLine(pen, _label.Bounds.Right, _label.Bounds.Top, _label.Bounds.Right, _label.Bounds.Bottom + 1);
            // The graphics, pen and brush are released at the end of each call, because a new set
            // is made for every label.
            g.Dispose();
            pen.Dispose();
            borderBrush.Dispose();
        }

        /// <summary>
        /// Converts a section height to preview pixels at a fixed 5 px per unit, so 6 gives 30 px.
        /// The value is not checked, so 0 gives a label of zero height.
        /// </summary>
        private int convert_mm_to_px(int number)
        {

            int result = 5 * number;
            return result;
        }

        #region init labels
        /// <summary>
        /// Creates the preview labels, adds them to HorniPanel and to the section lists, and gives
        /// them their widths, lefts and first tops. It appends on every call, so it must run once
        /// per form; recreateReport later recomputes all tops and heights from the section objects.
        /// </summary>
        private void initLabes()
        {
            //page header
            this._labelPageHeader.Text = "ZÁHLAVÍ STRÁNKY";
            this._labelPageHeader.Left = leftReport;
            // The page header sits 10 px below the name panel (51 + 10 = 61 with the designer
            // layout).
            this._labelPageHeader.Top = this.pnlPopis.Height + 10;
            this._labelPageHeader.TextAlign = ContentAlignment.MiddleCenter;
            this._labelPageHeader.AutoSize = false;


            this.HorniPanel.Controls.Add(this._labelPageHeader);


            //group header
            this._labelGroupHeader.Text = "ZÁHLAVÍ SESKUPENÍ";
            this._labelGroupHeader.Left = leftReport;
            this._labelGroupHeader.TextAlign = ContentAlignment.MiddleLeft;
            this._labelGroupHeader.AutoSize = false;


            this.HorniPanel.Controls.Add(this._labelGroupHeader);


            //table header
            int left = leftReport;
            // Header cells are laid out left to right 103 px apart (cell width plus spacing), for
            // example at 134, 237 and 340.
            for (int i = 0; i < this.colCount; i++)
            {
                AvLabel label = new AvLabel();
                label.Text = "Popis" + (i + 1).ToString();
                label.AutoSize = false;
                // Each name carries the 1-based index; recreateReport relies on this naming for
                // the detail cells.
                label.Name = "lblTableHeader" + (i + 1).ToString();
                label.Top = this._labelGroupHeader.Bounds.Bottom + this._spacing;
                if (i > 0)
                    left = left + this.widthDefaultField + this._spacing;
                label.Left = left;

                label.Size = new Size(this.widthDefaultField, this.heightDefaultField);
                this.HorniPanel.Controls.Add(label);
                this._labelsTableHeader.Add(label);
            }

            //table detail
            int top = this._labelsTableHeader[0].Bounds.Bottom + this._spacing;
            // Detail cells are 20 px high, so rows start 23 px apart, and each row resets left to
            // leftReport.
            for (int i = 0; i < this.rowCount; i++)
            {
                left = this.leftReport;
                if (i > 0)
                    top = top + this.heightDefaultField - 10 + this._spacing;

                for (int j = 0; j < this.colCount; j++)
                {
                    AvLabel label = new AvLabel();
                    label.Text = "Detail" + (i + 1).ToString() + (j + 1).ToString();
                    label.AutoSize = false;
                    // The name is lblDetail followed by row and column, so row 3 column 7 gives
                    // lblDetail37; recreateReport parses the row back from it.
                    label.Name = "lblDetail" + (i + 1).ToString() + (j + 1).ToString();
                    label.Top = top;
                    if (j > 0)
                        left = left + this.widthDefaultField + this._spacing;
                    label.Left = left;

                    label.Size = new Size(this.widthDefaultField, this.heightDefaultField - 10);
                    this.HorniPanel.Controls.Add(label);
                    this._labelsTableDetail.Add(label);
                }


            }

            //group footer
            left = this.leftReport;
            for (int i = 0; i < this.colCount; i++)
            {
                AvLabel label = new AvLabel();
                label.Text = "Seskupení Pata " + (i + 1).ToString();
                label.AutoSize = false;
                label.Name = "lblGroupFooter" + (i + 1).ToString();
                // The group footer starts below the last detail row.
                label.Top = this._labelsTableDetail[this._labelsTableDetail.Count - 1].Bounds.Bottom + this._spacing;
                if (i > 0)
                    left = left + this.widthDefaultField + this._spacing;
                label.Left = left;

                label.Size = new Size(this.widthDefaultField, this.heightDefaultField);
                this.HorniPanel.Controls.Add(label);
                this._labelsGroupFooter.Add(label);
            }

            //report footer
            left = this.leftReport;
            for (int i = 0; i < this.colCount; i++)
            {
                AvLabel label = new AvLabel();
                label.Text = "Sestava pata " + (i + 1).ToString();
                label.AutoSize = false;
                label.Name = "lblReportFooter" + (i + 1).ToString();
                label.Top = this._labelsGroupFooter[0].Bounds.Bottom + this._spacing;
                if (i > 0)
                    left = left + this.widthDefaultField + this._spacing;
                label.Left = left;

                label.Size = new Size(this.widthDefaultField, this.heightDefaultField);
                this.HorniPanel.Controls.Add(label);
                this._labelsReportFooter.Add(label);
            }


            //footer page
            this._labelPageFooter.Text = "PATIČKA STRÁNKY"; ;
            this._labelPageFooter.Left = leftReport;
            // The page footer follows the report footer; all report footer cells share one top, so
            // the last cell's bottom equals the first's.
            this._labelPageFooter.Top = this._labelsReportFooter[this._labelsReportFooter.Count - 1].Bounds.Bottom + this._spacing;
            this._labelPageFooter.TextAlign = ContentAlignment.MiddleCenter;
            this._labelPageFooter.AutoSize = false;

            this.HorniPanel.Controls.Add(this._labelPageFooter);
        }
        #endregion

        /// <summary>
        /// Metoda ošetřující událost kliknutí na tlačítko sekce.
        /// Zobrazí vlastnosti zvolené sekce a překreslí náhled.
        /// </summary>
        /// <param name="sender">Prvek, který odeslal událost.</param>
        /// <param name="e">Aplikační data předaná v události.</param>
        private void btnSection_Click(object sender, EventArgs e)
        {
            // The clicked button's caption becomes the property panel title. The button name picks
            // the section object, and a name without a case leaves the current selection.
            this.lblPropertyWindowText.Text = ((AvButton)sender).Text;
            switch (((AvButton)sender).Name)
            {
                case "btnPageHeader":
                    // The grid edits the section object itself, so its changes reach
                    // recreateReport and the save without any separate copy step.
                    this.propertyGrid.SelectedObject = this._PageHeader;
                    break;
                case "btnGroupHeader":
                    this.propertyGrid.SelectedObject = this._GroupHeader;
                    break;
                case "btnTableHeader":
                    this.propertyGrid.SelectedObject = this._TableHeader;
                    break;
                case "btnTableDetail":
                    this.propertyGrid.SelectedObject = this._TableDetail;
                    break;
                case "btnReportFooter":
                    this.propertyGrid.SelectedObject = this._ReportFooter;
                    break;
                case "btnGroupFooter":
                    this.propertyGrid.SelectedObject = this._GroupFooter;
                    break;
                case "btnPageFooter":
                    this.propertyGrid.SelectedObject = this._PageFooter;
                    break;
            }
            this.recreateReport();
        }

        #region Reading and saving properties
        /// <summary>
        /// Sends each stored section record to its section object by TypSekce, which must name a
        /// ReportSectionType value; Enum.Parse throws for any other text.
        /// </summary>
        private void fillPropertiesFromTable()
        {
            foreach (cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection in _cRDReportDefinitionStyleSection_list)
            {
                switch ((ReportSectionType)Enum.Parse(typeof(ReportSectionType), __cRDReportDefinitionStyleSection.TypSekce.ToString()))
                {
                    case ReportSectionType.PageHeader:
                        this.fillPropertiesFromTablePage(__cRDReportDefinitionStyleSection, this._PageHeader);
                        break;
                    case ReportSectionType.GroupHeader:
                        this.fillPropertiesFromTableGroup(__cRDReportDefinitionStyleSection, this._GroupHeader);
                        break;
                    case ReportSectionType.TableHeader:
                        this.fillPropertiesFromTableGroup(__cRDReportDefinitionStyleSection, this._TableHeader);
                        break;
                    case ReportSectionType.TableDetail:
                        this.fillPropertiesFromTableGroup(__cRDReportDefinitionStyleSection, this._TableDetail);
                        // Only the detail record holds the alternate row colours.
                        this._TableDetail.BackAlternateColor = RDUtils.ConvertFromStringToColor(__cRDReportDefinitionStyleSection.BarvaPozadiStridava);
                        this._TableDetail.TextAlternateColor = RDUtils.ConvertFromStringToColor(__cRDReportDefinitionStyleSection.BarvaTextuStridava);
                        break;
                    case ReportSectionType.ReportFooter:
                        this.fillPropertiesFromTableGroup(__cRDReportDefinitionStyleSection, this._ReportFooter);
                        break;
                    case ReportSectionType.GroupFooter:
                        this.fillPropertiesFromTableGroup(__cRDReportDefinitionStyleSection, this._GroupFooter);
                        break;
                    case ReportSectionType.PageFooter:
                        this.fillPropertiesFromTablePage(__cRDReportDefinitionStyleSection, this._PageFooter);
                        break;

                }
            }

        }

        /// <summary>
        /// Group-like sections read the shared fields first and then the packed border string.
        /// </summary>
        private void fillPropertiesFromTableGroup(cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection, GroupField groupField)
        {
            this.fillPropertiesFromTablePage(__cRDReportDefinitionStyleSection, groupField);
            this.convertFromStringToBorder(groupField, __cRDReportDefinitionStyleSection.Ohraniceni);
        }

        /// <summary>
        /// RDUtils parses the colours and the font from their stored strings, and the height is
        /// stored as a number.
        /// </summary>
        private void fillPropertiesFromTablePage(cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection, PageFields pageFields)
        {
            pageFields.BackColor = RDUtils.ConvertFromStringToColor(__cRDReportDefinitionStyleSection.BarvaPozadi);
            pageFields.ForeColor = RDUtils.ConvertFromStringToColor(__cRDReportDefinitionStyleSection.BarvaTextu);
            pageFields.Vyska = __cRDReportDefinitionStyleSection.Vyska.ToInt32();
            pageFields.Font = RDUtils.ConvertFromStringToFont(__cRDReportDefinitionStyleSection.Font);

        }

        /// <summary>
        /// Copies the name, the owner and every section object back into the records before saving.
        /// </summary>
        private void fillClassesFromProperty()
        {
            this._cRDReportDefinitionStyle.Popis = this.txtPopis.Text;
            this._cRDReportDefinitionStyle.CUzivatel_id_vlastnik = this.ciselnikUzivatel.Key;
            // A new style has no section records yet, so one empty record per section type is
            // appended, seven in all, and the loop below fills them. An existing style only
            // updates the records that Nacti loaded.
            if (this._cRDReportDefinitionStyle.JeToNovyObjekt)
            {
                cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.PageHeader.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

                __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.GroupHeader.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

                __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.TableHeader.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

                __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.TableDetail.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

                __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.ReportFooter.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

                __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.GroupFooter.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

                __cRDReportDefinitionStyleSection = new cRDReportDefinitionStyleSection(Session.Current.ID);
                __cRDReportDefinitionStyleSection.TypSekce = ReportSectionType.PageFooter.ToString();

                this._cRDReportDefinitionStyleSection_list.Add(__cRDReportDefinitionStyleSection);

            }
            // The same dispatch as in fillPropertiesFromTable, run the other way round.
            foreach (cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection in _cRDReportDefinitionStyleSection_list)
            {
                switch ((ReportSectionType)Enum.Parse(typeof(ReportSectionType), __cRDReportDefinitionStyleSection.TypSekce.ToString()))
                {
                    case ReportSectionType.PageHeader:
                        this.fillClassesFromPropertyPage(__cRDReportDefinitionStyleSection, this._PageHeader);
                        break;
                    case ReportSectionType.GroupHeader:
                        this.fillClassesFromPropertyGroup(__cRDReportDefinitionStyleSection, this._GroupHeader);
                        break;
                    case ReportSectionType.TableHeader:
                        this.fillClassesFromPropertyGroup(__cRDReportDefinitionStyleSection, this._TableHeader);
                        break;
                    case ReportSectionType.TableDetail:
                        this.fillClassesFromPropertyGroup(__cRDReportDefinitionStyleSection, this._TableDetail);
                        // Alternate colours are stored as ARGB integers, like the other colours.
                        __cRDReportDefinitionStyleSection.BarvaPozadiStridava = convertColorToString(this._TableDetail.BackAlternateColor);
                        __cRDReportDefinitionStyleSection.BarvaTextuStridava = convertColorToString(this._TableDetail.TextAlternateColor);
                        break;
                    case ReportSectionType.ReportFooter:
                        this.fillClassesFromPropertyGroup(__cRDReportDefinitionStyleSection, this._ReportFooter);
                        break;
                    case ReportSectionType.GroupFooter:
                        this.fillClassesFromPropertyGroup(__cRDReportDefinitionStyleSection, this._GroupFooter);
                        break;
                    case ReportSectionType.PageFooter:
                        this.fillClassesFromPropertyPage(__cRDReportDefinitionStyleSection, this._PageFooter);
                        break;

                }
            }

        }

        private void fillClassesFromPropertyGroup(cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection, GroupField groupField)
        {
            this.fillClassesFromPropertyPage(__cRDReportDefinitionStyleSection, groupField);
            // The border is packed into one string in the order that convertFromStringToBorder
            // reads it.
            __cRDReportDefinitionStyleSection.Ohraniceni = this.convertBorderToString(groupField.BorderColor, groupField.BorderStyle, groupField.BorderWidth, groupField.TopVisible, groupField.BottomVisible, groupField.LeftVisible, groupField.RigthVisible);
        }
        private void fillClassesFromPropertyPage(cRDReportDefinitionStyleSection __cRDReportDefinitionStyleSection, PageFields pageFields)
        {
            __cRDReportDefinitionStyleSection.BarvaPozadi = convertColorToString( pageFields.BackColor);
            __cRDReportDefinitionStyleSection.BarvaTextu = convertColorToString( pageFields.ForeColor);
            __cRDReportDefinitionStyleSection.Vyska = pageFields.Vyska;
            __cRDReportDefinitionStyleSection.Font = this.convertFontToString(pageFields.Font);

        }

        /// <summary>
        /// Unpacks argb|style|width|top|bottom|left|right into the group. A string with any other
        /// number of parts leaves the group's border as it was. Only "0" hides a side and any other
        /// text shows it; the style part must be a BorderStyle name and the width an integer.
        /// </summary>
        private CYVETO.Sestavy.GeneralReportRdlc.BorderStyle convertFromStringToBorder(GroupField group, DBString _borderStyle)
        {

            GeneralReportRdlc.BorderStyle retVal = GeneralReportRdlc.BorderStyle.None;
            string[] border = _borderStyle.ToString().Split(new string[] { "|" }, StringSplitOptions.None);
            if (border.Length == 7)
            {
                group.BorderColor = RDUtils.ConvertFromStringToColor(border[0]);
                group.BorderStyle = (GeneralReportRdlc.BorderStyle)System.Enum.Parse(typeof(GeneralReportRdlc.BorderStyle), border[1]);
                group.BorderWidth = int.Parse(border[2]);
                group.TopVisible = border[3] == "0" ? false : true;
                group.BottomVisible = border[4] == "0" ? false : true;
                group.LeftVisible = border[5] == "0" ? false : true;
                group.RigthVisible = border[6] == "0" ? false : true;
            }
            return retVal;
        }

        /// <summary>
        /// Packs a border as colour ARGB, style name, width and four 0/1 side flags; black, Solid,
        /// width 1 with all sides visible gives -16777216|Solid|1|1|1|1|1.
        /// </summary>
        private string convertBorderToString(Color color, CYVETO.Sestavy.GeneralReportRdlc.BorderStyle borderStyle, int borderWidth, bool topVisible, bool bottomVisible, bool leftVisible, bool rigthVisible)
        {
            string
                result = null;
            result += color.ToArgb().ToString() + "|"
                + borderStyle.ToString() + "|"
                + borderWidth.ToString() + "|"
                + Convert.ToInt32(topVisible).ToString() + "|"
                + Convert.ToInt32(bottomVisible).ToString() + "|"
                + Convert.ToInt32(leftVisible).ToString() + "|"
                + Convert.ToInt32(rigthVisible).ToString();
            return result;
        }

        /// <summary>
        /// Packs a font as family|size|bold|italic, so Arial 10 pt bold gives Arial|10|1|0.
        /// Underline and strikeout are not stored. The size goes through the current culture's
        /// number format, so a fractional size is written with that culture's decimal separator.
        /// </summary>
        private string convertFontToString(Font font)
        {
            string
                result = null;
            result = font.FontFamily.Name;
            result += "|";
            result += float.Parse(font.Size.ToString()).ToString() + "|";
            result += font.Bold ? "1" : "0";
            result += "|";
            result += font.Italic ? "1" : "0";
            return result;
        }

        private string convertColorToString(Color color)
        {
            string
                result = null;
            // A colour is stored as its signed ARGB integer, so opaque white is -1.
            result = color.ToArgb().ToString();
            return result;
        }
        #endregion

    } //class frmRDReportDefinitionStyle
} //namespace CYVETO.MileRio.RDReports
