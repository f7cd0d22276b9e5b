/*
 * GridBilancePanel puts a GridBilance grid on the left and a strip of buttons on the right, and
 * passes almost every public call, property and button click on to that grid.
 * Init(cSynchroDataFormu) stores the form data object that Nacti reads later, so it has to run
 * before Nacti. Nacti fills the grid once and then sets the nacteno flag; later calls do nothing
 * until ResetNacteno clears the flag. The strip width captured in the constructor is what
 * setReadOnly and Nacti restore after the strip has been shrunk to zero. Button handlers hand any
 * exception to CYVETOError.UserErrors, so no exception leaves a click event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Beží na bázi GridBilance jako EDSControlPanel
    /// </summary>
    public class GridBilancePanel : EDSFormPanel
    {
        private CYVETO.EDS.Base.IsPanel isPanel1;
        private CYVETO.EDS.Base.IsPanel isPanelPravy;
        /// <summary>
        /// All buttons sit in isPanelPravy. Their Click handlers are isButtonPridat_Click,
        /// isButton2_Click (Přidat rok), isButton3_Click (Smazat), isButtonRozdelitEU_Click and
        /// isButton4_Click (Uložit, which starts hidden).
        /// </summary>
        private CYVETO.WinControls.Basic.AvButton isButtonUlozit;
        private CYVETO.WinControls.Basic.AvButton isButtonSmazat;
        private CYVETO.WinControls.Basic.AvButton isButtonPridatRok;
        private CYVETO.WinControls.Basic.AvButton isButtonPridat;
        private GridBilance gridBilance2;
        private CYVETO.WinControls.Basic.AvButton isButtonRozdelitEU;

        /// <summary>
        /// Nacti sets this after the first successful load, and only ResetNacteno clears it. While
        /// it is true, Nacti ignores any new table passed to it.
        /// </summary>
        private bool nacteno = false;
        /// <summary>
        /// Holds the designer width of isPanelPravy (87), captured in the constructor. setReadOnly
        /// and Nacti set the strip back to this value after it has been set to 0.
        /// </summary>
        int panelWidth = 0;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Resetuje příznak načtení, aby se grid musel znovu načíst. Používá se hlavně při prvotní editaci, kdy se grid musí načíst znovu kvůli vazbě EU a ostatní zdroje
        /// </summary>
        public void ResetNacteno()
        {
            this.nacteno = false;
            this.gridBilance2.ResetEditaceKoduRadku();
        }

        /// <summary>
        /// Vrací nebo nastavuje aktuální rok. Používá se hlavně pro získání hodnot na zadaný typ.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AktualniRok
        {
            get
            {
                return this.gridBilance2.AktualniRok;
            }
            set
            {
                this.gridBilance2.AktualniRok = value;
            }

        }

        /// <summary>
        /// Vrací nebo nastavuje minimální rok. Používá se pro kontrolu mezí při editaci zadaného roku.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MinRok
        {
            get
            {
                return this.gridBilance2.MinRok;
            }
            set
            {
                this.gridBilance2.MinRok = value;
            }

        }
        /// <summary>
        /// Vrací nebo nastavuje maximání rok. Používá se pro kontrolu mezí při editaci zadaného roku.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MaxRok
        {
            get
            {
                return this.gridBilance2.MaxRok;
            }
            set
            {
                this.gridBilance2.MaxRok = value;
            }
        }
        /// <summary>
        /// Vrací nebo nastavuje zda bude panel pouze pro čtení
        /// </summary>
        public Boolean ReadOnly
        {
            get
            {
                return gridBilance2.ReadOnly;
            }
            set
            {
                gridBilance2.ReadOnly = value;
                // Unlike setReadOnly, this leaves the width of the button strip unchanged.
                // Disabling the whole panel is what blocks the buttons.
                this.Enabled = !value;
                
            }

        }
        /// <summary>
        /// Vrací nebo nastavuje zda se jedná o investiční kapitolu v tabulce projektoví výdaje
        /// </summary>
        public Boolean IsInvest
        {
            get
            {
                return gridBilance2.IsInvest;
            }
            set
            {
                gridBilance2.IsInvest = value;
            }
        }
        #region "pro návrhář"
        /// <summary>
        /// JEN PRO NÁVHRÁŘ.
        /// </summary>
        public GridBilancePanel()
        {
            InitializeComponent();
            // Read right after InitializeComponent, so it holds the designer width of the strip
            // before anything can shrink it.
            panelWidth = isPanelPravy.Size.Width;
            InitGridBilance();
            gridBilance2.Init();
        }
        #endregion "pro návrhář"
        /// <summary>
        /// Nuluje vyplněné částky v panelu
        /// </summary>
        public void vynulujCastky()
        {
            gridBilance2.vynulujCastky();
        }
        /// <summary>
        /// Vstupní metoda
        /// </summary>
        /// <param name="aAgenda">plně broušená agenda</param>
        /// <param name="gridBilance">předaný grid, většinou nový</param>
        public void Init(AgendaIsprofinBase aAgenda, GridBilance gridBilance)
        {

            InitGridBilance();
            gridBilance2.Init();
            // The first data load runs only at run time. In the designer the grid stays empty.
            if (CYVETO.Sys.SharedFramework.NotDesignMode)
            {
                this.gridBilance2.NactiData((CYVETO.MileRio.DBGuid)(string)null);
            }
        }

        /// <summary>
        /// Vstupní metoda pro správné inicializování toho panelu
        /// </summary>
        public override void Init(cSynchroDataFormu objDataZalozek)
        {
            // Nacti reads ObjDataZalozek.DataFormu, so this overload has to be called before
            // Nacti.
            this.ObjDataZalozek = objDataZalozek;
            this.gridBilance2.Init(objDataZalozek);


        }
        #region metody pro práci s panelem prvku evidence
        /// <summary>
        /// Metoda vrací true pokud se v panelu něco změnilo.
        /// </summary>
        public override Boolean Zmeneno
        {
            // Only the grid's flag is read. NastavZmeneno keeps the base flag in step with it.
            get { return this.gridBilance2.Zmeneno; }
        }
        public override void NastavZmeneno(Boolean zmeneno)
        {
            // The base flag is set first, then the grid's, so both change flags hold the same
            // value after the call.
            base.NastavZmeneno(zmeneno);
            this.gridBilance2.NastavZmeneno(zmeneno);
        }
        /// <summary>
        /// Metoda vrací počet položek v panelu.
        /// </summary>
        /// <returns>počet položek v panelu</returns>
        public Int32 VratPocetRadku()
        {
            return gridBilance2.VratPocetRadku();
        }

        /// <summary>
        /// Metoda nastavuje panel na ReadOnly nebo zpět na "editovatelný".
        /// </summary>
        /// <param name="RO">TRUE... dat RO, FALSE... ne dat RO</param>
        public void setReadOnly(bool RO)
        {
            gridBilance2.ReadOnly = RO;
            

            // Read-only shrinks the button strip to width 0. Editable sets it back to the width
            // captured in the constructor, which is 87 with the designer layout.
            if (!RO)
                isPanelPravy.Width = panelWidth;
            else
                isPanelPravy.Width = 0;

            // Enabled is set opposite to RO, so a read-only panel is disabled and an editable one
            // is enabled; the ReadOnly property sets the same value.
            this.Enabled = !RO;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Vstupní metoda pro získání a zpracování všech hodnot v panelu
        /// </summary>
        /// <returns>True pokud nenalezne chybu, false pokud ano</returns>
        public override Boolean ValidujHodnoty()
        {
            System.Text.StringBuilder messages = new System.Text.StringBuilder();
            // The grid appends all its messages to the builder. On failure they are shown in one
            // box, with the closing text added directly after them, and the method returns false.
            if (!gridBilance2.ValidateAll(ref messages))
            {
                AvMessageBox.Show(messages.ToString() + "Data nutno opravit", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// The panel is 635 x 180. isPanel1 fills it with the grid, and isPanelPravy is docked
        /// right at 87 pixels, so the grid gets 548. isPanelPravy is added after isPanel1, so it is
        /// docked first and the fill panel takes the remaining width. The buttons stack top to
        /// bottom as Přidat, Přidat rok, Smazat, Rozdělit EU and the hidden Uložit.
        /// </summary>
        private void InitializeComponent()
        {
            this.isPanel1 = new CYVETO.EDS.Base.IsPanel();
            this.gridBilance2 = new CYVETO.EDS.Akce.GridBilance();
            this.isPanelPravy = new CYVETO.EDS.Base.IsPanel();
            this.isButtonRozdelitEU = new CYVETO.WinControls.Basic.AvButton();
            this.isButtonPridat = new CYVETO.WinControls.Basic.AvButton();
            this.isButtonUlozit = new CYVETO.WinControls.Basic.AvButton();
            this.isButtonSmazat = new CYVETO.WinControls.Basic.AvButton();
            this.isButtonPridatRok = new CYVETO.WinControls.Basic.AvButton();
            this.isPanel1.SuspendLayout();
            this.isPanelPravy.SuspendLayout();
            this.SuspendLayout();
            // 
            // isPanel1
            // 
            this.isPanel1.Controls.Add(this.gridBilance2);
            this.isPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isPanel1.Location = new System.Drawing.Point(0, 0);
            this.isPanel1.Name = "isPanel1";
            this.isPanel1.Size = new System.Drawing.Size(548, 180);
            this.isPanel1.TabIndex = 0;
            // 
            // gridBilance2
            // 
            this.gridBilance2.AllowUserToDeleteRows = true;
            this.gridBilance2.AutoResizeColumnsOnCreation = false;
            this.gridBilance2.AutoScroll = true;
            this.gridBilance2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.gridBilance2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.gridBilance2.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.gridBilance2.Bdc = null;
            this.gridBilance2.BottomCounterColor = System.Drawing.Color.BlanchedAlmond;
            this.gridBilance2.BusObjekt = null;
            this.gridBilance2.CurrentCell = null;
            this.gridBilance2.DalsiWhere = null;
            this.gridBilance2.DBReadOnlyColumns = null;
            this.gridBilance2.DefaultColumnHeight = 21;
            this.gridBilance2.DefaultEmptyValueForDec = ((object)(0));
            this.gridBilance2.DefaultEmptyValueForInt32 = ((object)(0));
            this.gridBilance2.DefaultRowHeight = 21;
            this.gridBilance2.DefaultShowDetail = false;
            this.gridBilance2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBilance2.EnableFancyLook = false;
            this.gridBilance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridBilance2.GridHeadersColor = System.Drawing.Color.BlanchedAlmond;
            this.gridBilance2.IdForXML = "AVMEGridBilance";
            this.gridBilance2.IsMultiSelect = true;
            this.gridBilance2.Location = new System.Drawing.Point(0, 0);
            this.gridBilance2.MenuAgendy = null;
            this.gridBilance2.ModAddParams = false;
            this.gridBilance2.Name = "gridBilance2";
            this.gridBilance2.NoveUkladani = false;
            this.gridBilance2.PictureBoxProNevyplneny = null;
            this.gridBilance2.RowsCountForAutoSizeColumns = 20;
            this.gridBilance2.Size = new System.Drawing.Size(548, 180);
            this.gridBilance2.SqlObjectName = null;
            this.gridBilance2.CYVETOZakazatSortovani = true;
            this.gridBilance2.TabIndex = 0;
            this.gridBilance2.VisualColumnsAutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.gridBilance2.VsechnyVyrazy = false;
            // 
            // isPanelPravy
            // 
            this.isPanelPravy.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.isPanelPravy.Controls.Add(this.isButtonRozdelitEU);
            this.isPanelPravy.Controls.Add(this.isButtonPridat);
            this.isPanelPravy.Controls.Add(this.isButtonUlozit);
            this.isPanelPravy.Controls.Add(this.isButtonSmazat);
            this.isPanelPravy.Controls.Add(this.isButtonPridatRok);
            this.isPanelPravy.Dock = System.Windows.Forms.DockStyle.Right;
            this.isPanelPravy.Location = new System.Drawing.Point(548, 0);
            this.isPanelPravy.Name = "isPanelPravy";
            this.isPanelPravy.Size = new System.Drawing.Size(87, 180);
            this.isPanelPravy.TabIndex = 1;
            // 
            // isButtonRozdelitEU
            // 
            this.isButtonRozdelitEU.Location = new System.Drawing.Point(4, 80);
            this.isButtonRozdelitEU.Name = "isButtonRozdelitEU";
            this.isButtonRozdelitEU.Size = new System.Drawing.Size(76, 23);
            this.isButtonRozdelitEU.TabIndex = 5;
            this.isButtonRozdelitEU.Text = "Rozdělit EU";
            this.isButtonRozdelitEU.TriTecky = false;
            this.isButtonRozdelitEU.Click += new System.EventHandler(this.isButtonRozdelitEU_Click);
            // 
            // isButtonPridat
            // 
            this.isButtonPridat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.isButtonPridat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.isButtonPridat.Location = new System.Drawing.Point(4, 6);
            this.isButtonPridat.Name = "isButtonPridat";
            this.isButtonPridat.Size = new System.Drawing.Size(76, 23);
            this.isButtonPridat.TabIndex = 4;
            this.isButtonPridat.Text = "Přidat";
            this.isButtonPridat.TriTecky = false;
            this.isButtonPridat.Click += new System.EventHandler(this.isButtonPridat_Click);
            // 
            // isButtonUlozit
            // 
            this.isButtonUlozit.Location = new System.Drawing.Point(4, 104);
            this.isButtonUlozit.Name = "isButtonUlozit";
            this.isButtonUlozit.Size = new System.Drawing.Size(76, 23);
            this.isButtonUlozit.TabIndex = 3;
            this.isButtonUlozit.Text = "Uložit";
            this.isButtonUlozit.TriTecky = false;
            this.isButtonUlozit.Visible = false;
            this.isButtonUlozit.Click += new System.EventHandler(this.isButton4_Click);
            // 
            // isButtonSmazat
            // 
            this.isButtonSmazat.Location = new System.Drawing.Point(4, 56);
            this.isButtonSmazat.Name = "isButtonSmazat";
            this.isButtonSmazat.Size = new System.Drawing.Size(76, 23);
            this.isButtonSmazat.TabIndex = 2;
            this.isButtonSmazat.Text = "Smazat";
            this.isButtonSmazat.TriTecky = false;
            this.isButtonSmazat.Click += new System.EventHandler(this.isButton3_Click);
            // 
            // isButtonPridatRok
            // 
            this.isButtonPridatRok.Location = new System.Drawing.Point(4, 31);
            this.isButtonPridatRok.Name = "isButtonPridatRok";
            this.isButtonPridatRok.Size = new System.Drawing.Size(76, 23);
            this.isButtonPridatRok.TabIndex = 1;
            this.isButtonPridatRok.Text = "Přidat rok";
            this.isButtonPridatRok.TriTecky = false;
            this.isButtonPridatRok.Click += new System.EventHandler(this.isButton2_Click);
            // 
            // GridBilancePanel
            // 
            this.Controls.Add(this.isPanel1);
            this.Controls.Add(this.isPanelPravy);
            this.Name = "GridBilancePanel";
            this.Size = new System.Drawing.Size(635, 180);
            this.isPanel1.ResumeLayout(false);
            this.isPanelPravy.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private void isButton2_Click(object sender, EventArgs e)
        {
            try
            {
                this.gridBilance2.PridatRok();
            }
            catch (Exception ex)
            {
                // Each button handler in this panel uses this same try/catch, so grid errors are
                // reported to the user instead of escaping the Click event.
                CYVETO.MileRio.CYVETOError.UserErrors(ex);
            }
        }

        private void isButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler is wired to the hidden Uložit button. It reloads the grid through
                // NactiData with a null id cast through string.
                this.gridBilance2.NactiData((CYVETO.MileRio.DBGuid)(string)null);

                
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.UserErrors(ex);
            }

        }

        private void isButton3_Click(object sender, EventArgs e)
        {
            try
            {
                this.gridBilance2.SmazatRadek();
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.UserErrors(ex);
            }

        }

        private void isButtonPridat_Click(object sender, EventArgs e)
        {
            try
            {
                this.Pridej();
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.UserErrors(ex);
            }

        }
        /// <summary>
        /// Metoda, která provede uložení dat.
        /// </summary>
        public void Uloz()
        {
            this.gridBilance2.UlozData();
        }
        /// <summary>
        /// Metoda, která provede přidání datového řádku.
        /// </summary>
        public void Pridej()
        {
            try
            {
                gridBilance2.PridatRadek();
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.UserErrors(ex);
            }
        }

        /// <summary>
        /// Vrací data pro vložení do reportu
        /// </summary>
        /// <param name="dt">připravená prázdná tabulka, hodnoty se do ní začlení tady</param>
        public void NaplnReportTable(DataTable dt)
        {
            this.gridBilance2.NaplnReportTable(dt);
        }
        /// <summary>
        /// Metoda pro načtení.
        /// </summary>
        public void Nacti(DataTable dt, int aminRok, int amaxRok)
        {

            if (!this.nacteno)
            {
                // When JeToCerpani is set, the four visible editing buttons are disabled. The
                // strip is kept at its full captured width, so they stay visible but greyed out;
                // the hidden Uložit button is not touched.
                if (ObjDataZalozek.DataFormu.JeToCerpani)
                {
                    isButtonPridat.Enabled = false;
                    isButtonPridatRok.Enabled = false;
                    isButtonSmazat.Enabled = false;
                    isButtonRozdelitEU.Enabled = false;
                    isPanelPravy.Width = this.panelWidth;
                }
                this.NastavOnChangeUdalosti(this);//workaround pro zachytávání udalostí v panelech
                this.gridBilance2.Nacti(dt, aminRok, amaxRok);
                // The flag is set only after gridBilance2.Nacti returns. If that call throws, the
                // flag stays false and the next Nacti call tries again.
                this.nacteno = true;
            }
        }

        public override void SetAdded()
        {
            this.gridBilance2.SetAdded();
        }
        /// <summary>
        /// Vrací data pro uložení. Pokud data nejsou změněna, vrací null
        /// </summary>
        /// <returns>Data pro uložení</returns>
        public override T VratBusiness<T>()
        {
            // Any T other than DataTable throws, so callers have to ask for
            // VratBusiness<DataTable>(). A null result means the grid reports no change.
            if (typeof(T) != typeof(System.Data.DataTable))
                throw new Exception("Panel Bilance musí vracet objekt typu DataTable");
            if (this.Zmeneno)
            {
                return (this.gridBilance2.VratTabulku() as T);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Vrací data pro uložení
        /// </summary>
        /// <returns>Data pro uložení</returns>
        public T VratBusinessVzdy<T>() where T : class
        {
            if (typeof(T) != typeof(System.Data.DataTable))
                throw new Exception("Panel Bilance musí vracet objekt typu DataTable");
            // Unlike VratBusiness, this returns the table whether or not anything changed, after
            // RepaintAllHelpers has run on the grid.
            this.gridBilance2.RepaintAllHelpers();
            return (this.gridBilance2.VratTabulku() as T);
        }

        public bool ValidateAll(ref System.Text.StringBuilder protokol)
        {
            // Unlike ValidujHodnoty, this shows no message box; the grid's messages go back to the
            // caller in protokol.
            return this.gridBilance2.ValidateAll(ref protokol);
        }

        /// <summary>
        /// Znovu načte data z databáze
        /// </summary>
        public void Prenacti()
        {
            this.gridBilance2.Prenacti();
        }
        /// <summary>
        /// Nuluje stav databázové tabulky. Je třeba zavolat při ukládání.
        /// </summary>
        public override void Reset()
        {
            this.gridBilance2.Reset();
        }


        private void InitGridBilance()
        {

        }

        /// <summary>
        /// Nastaví min a max rok podle projektu
        /// </summary>
        /// <param name="projekt">Projekt</param>
        /// <param name="prvni">Je to vstup do akce?</param>
        public void NastavMinMaxRok(cProjekt projekt, bool prvni)
        {
            this.gridBilance2.NastavMinMaxRok(projekt, prvni);
        }

        private void isButtonRozdelitEU_Click(object sender, EventArgs e)
        {
            try
            {
                this.gridBilance2.RozdelitEU();
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.UserErrors(ex);
            }
        }

        /// <summary>
        /// Zmena ID.
        /// </summary>
        public override void zmenitID(CYVETO.MileRio.DBGuid EProjekt_id)
        {
            gridBilance2.zmenitID(EProjekt_id);
        }
        #endregion metody pro práci s panelem prvku evidence
    }
}
