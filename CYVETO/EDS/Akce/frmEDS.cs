/*
 * A tabbed form shows one EDS data file through a project panel, an intent panel, a schedule
 * panel, two balance panels and a summary balance tab, all sharing one cSynchroDataFormu. The
 * constructor hands the balance panels and the summary grid to that shared object and loads the
 * form data when caMain.DataFormu is already set. NactiFormular reads the working file, resets and
 * initialises every panel and then loads them. Uloz writes the panels back into the form data and
 * saves the file. Closing the form asks about unsaved changes, and selecting the summary tab
 * recalculates the summary balance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Seznam hlavní agendy formuláře EDS: záložky s panely formuláře nad jedním
    /// cSynchroDataFormu, jehož DataFormu jsou data otevřeného souboru (caMain.DataFormu).
    /// </summary>
    public class frmEDS : frmIsprofinUPBase
    {
        /// <summary>
        /// Panel harmonogramu: GridPredekPanel s gridem GridHarmonogram.
        /// </summary>
        private class HarmonogramPanel : GridPredekPanel
        {
            /// <summary>
            /// Assigned only in setGrid. Init, Nacti, Zmeneno and NastavZmeneno all dereference it,
            /// so setGrid must have run before any of them.
            /// </summary>
            private GridHarmonogram grid;

            protected override GridPredek setGrid()
            {
                // The assignment expression yields the new grid, so the base class receives the
                // same instance that the field keeps.
                return this.grid = new GridHarmonogram();
            }

            public override void Init(cSynchroDataFormu objDataZalozek)
            {
                // The base class is initialised first, and then the grid is bound to the same
                // shared data object.
                base.Init(objDataZalozek);
                this.grid.Init(objDataZalozek);
            }

            public override void Nacti()
            {
                // Only the grid reloads its data; the base Nacti is not called.
                this.grid.NactiData();
            }

            public override bool Zmeneno
            {
                // The changed state comes only from the grid, not from the base panel.
                get { return this.grid.Zmeneno; }
            }

            public override void NastavZmeneno(bool zmeneno)
            {
                // Both the base panel and the grid get the flag, so neither keeps a stale changed
                // state.
                base.NastavZmeneno(zmeneno);
                this.grid.NastavZmeneno(zmeneno);
            }
        }

        /// <summary>
        /// One instance for the whole life of the form; every panel's Init receives it, and
        /// reloading only replaces its DataFormu.
        /// </summary>
        private readonly cSynchroDataFormu objDataZalozek = new cSynchroDataFormu();
        private TabControl zalozky;
        private TabPage zalozkaSoucet;
        private ProjektPanel projektPanel;
        private ZamerPanel zamerPanel;
        private HarmonogramPanel harmonogramPanel;
        private GridBilancePanel investPanel;
        private GridBilancePanel neinvestPanel;
        private GridBilanceSoucetDisp gridBilanceSoucet;

        public frmEDS(AgendaEDS agenda)
            : base(agenda)
        {
            // Must come first: the lines below read panel fields that InitializeComponent creates
            // and that are null before it runs.
            this.InitializeComponent();
            this.objDataZalozek.FrmNaKteremLezim = this;
            this.objDataZalozek.bilance.InvestPanel = this.investPanel;
            this.objDataZalozek.bilance.NeinvestPanel = this.neinvestPanel;
            this.objDataZalozek.bilance.gridBilanceSoucet = this.gridBilanceSoucet;
            // If no data is present, loading is skipped and the panels stay uninitialised until
            // NactiFormular is called.
            if (caMain.DataFormu != null)
                this.NactiFormular();
        }

        /// <summary>
        /// Data formuláře, nad kterými leží záložky.
        /// </summary>
        public cSynchroDataFormu ObjDataZalozek
        {
            get { return this.objDataZalozek; }
        }

        private EDSFormPanel[] panely
        {
            // A new array is built on each call, and its order is the order used by Init, Zmeneno
            // and NastavZmeneno. The summary grid is not in it, so it takes no part in change
            // tracking.
            get { return new EDSFormPanel[] { this.projektPanel, this.zamerPanel, this.harmonogramPanel, this.investPanel, this.neinvestPanel }; }
        }

        /// <summary>
        /// Načte pracovní soubor (caMain.DataFormu.SouborPracovni, existuje-li) a zobrazí ho v
        /// záložkách.
        /// </summary>
        public void NactiFormular()
        {
            // Precondition: caMain.DataFormu must not be null, because data is dereferenced
            // without a check.
            cDataFormu data = caMain.DataFormu;
            // The file is read only when a path is set and the file exists; otherwise the data
            // already in memory is shown as it is.
            if (!String.IsNullOrEmpty(data.SouborPracovni) && File.Exists(data.SouborPracovni))
                cFileDataEDS.Nacti(data);
            this.objDataZalozek.DataFormu = data;
            // Resets happen before Init, so the panels start from a cleared loaded state.
            this.objDataZalozek.ResetNacteno();
            this.zamerPanel.ResetNacteno();
            this.projektPanel.ResetNacteno();
            // Every panel is initialised before any panel loads.
            foreach (EDSFormPanel panel in this.panely)
                panel.Init(this.objDataZalozek);
            // Only these three panels load themselves; the balance panels receive their data
            // through NactiBilance below.
            this.projektPanel.Nacti();
            this.zamerPanel.Nacti();
            this.harmonogramPanel.Nacti();
            // Součtová bilance se počítá až při výběru její záložky.
            this.objDataZalozek.NactiBilance();
            // Clears the flags after loading, so a freshly loaded form does not count as having
            // unsaved changes.
            this.NastavZmeneno(false);
        }

        /// <summary>
        /// Načte obě bilance a přepočítá z nich součtovou bilanci.
        /// </summary>
        public void PrepocitejSouctovouBilanci()
        {
            this.objDataZalozek.PrepocitejSouctovouBilanci();
        }

        /// <summary>
        /// True, pokud je v některé záložce neuložená změna.
        /// </summary>
        public bool Zmeneno
        {
            get
            {
                // Returns at the first changed panel and returns false when none is changed.
                foreach (EDSFormPanel panel in this.panely)
                    if (panel.Zmeneno)
                        return true;
                return false;
            }
        }

        private void NastavZmeneno(bool zmeneno)
        {
            foreach (EDSFormPanel panel in this.panely)
                panel.NastavZmeneno(zmeneno);
        }

        /// <summary>
        /// Uloží záložky do dat formuláře a data do pracovního souboru.
        /// </summary>
        public void Uloz()
        {
            // All five panels are written into the form data before the file write on the next
            // lines, so this order is required.
            this.projektPanel.VratBusiness<cProjekt>();
            this.zamerPanel.VratBusiness<DataTable>();
            this.harmonogramPanel.Uloz();
            this.investPanel.Uloz();
            this.neinvestPanel.Uloz();
            cFileDataEDS.Uloz(this.objDataZalozek.DataFormu);
            // If any earlier step throws, this line is not reached and the changes stay flagged as
            // unsaved.
            this.NastavZmeneno(false);
        }

        /// <summary>
        /// Protokol kontroly všech záložek; prázdný, když jsou data v pořádku.
        /// </summary>
        public string VratProtokolKontroly()
        {
            // The project panel writes straight into the protocol. Each grid panel gets a fresh
            // builder whose text is appended after it.
            StringBuilder protokol = new StringBuilder();
            this.projektPanel.ValidateAll(ref protokol);
            StringBuilder gridy = new StringBuilder();
            this.harmonogramPanel.ValidateAll(ref gridy);
            protokol.Append(gridy);
            gridy = new StringBuilder();
            this.investPanel.ValidateAll(ref gridy);
            protokol.Append(gridy);
            gridy = new StringBuilder();
            this.neinvestPanel.ValidateAll(ref gridy);
            protokol.Append(gridy);
            return protokol.ToString();
        }

        /// <summary>
        /// Zkontroluje data formuláře a výsledek ukáže uživateli; true bez chyb.
        /// </summary>
        public bool Zkontroluj()
        {
            string protokol = this.VratProtokolKontroly();
            // Any text in the protocol means errors, and the closing sentence is appended directly
            // after that text.
            if (protokol.Length > 0)
            {
                AvMessageBox.Show(protokol + "Data nutno opravit", "Kontrola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            AvMessageBox.Show("Kontrola proběhla bez chyb.", "Kontrola", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Před zavřením agendy: jsou-li neuložené změny, zeptá se, zda je uložit; Storno zavření
        /// zruší.
        /// </summary>
        public void frmEDS_ClosingForm(object sender, CancelEventArgs e)
        {
            // With no changes, closing goes ahead without a prompt.
            if (!this.Zmeneno)
                return;
            DialogResult odpoved = AvMessageBox.Show("Formulář obsahuje neuložené změny. Chcete je před zavřením uložit?", "Formulář EDS",
                                                     MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes saves and then lets the form close, No closes without saving, and Cancel keeps
            // the form open.
            if (odpoved == DialogResult.Yes)
                this.Uloz();
            else if (odpoved == DialogResult.Cancel)
                e.Cancel = true;
        }

        private void zalozky_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recalculation happens only when the summary tab becomes selected. Any exception is
            // shown to the user instead of leaving the event handler.
            if (this.zalozky.SelectedTab == this.zalozkaSoucet)
            {
                try
                {
                    this.PrepocitejSouctovouBilanci();
                }
                catch (Exception ex)
                {
                    CYVETO.MileRio.CYVETOError.UserErrors(ex);
                }
            }
        }

        /// <summary>
        /// The tabs appear in the order of the pridejZalozku calls, with the summary tab last. The
        /// summary tab is built by hand because it holds a display grid rather than an
        /// EDSFormPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.zalozky = new TabControl();
            this.projektPanel = new ProjektPanel();
            this.zamerPanel = new ZamerPanel();
            this.harmonogramPanel = new HarmonogramPanel();
            this.investPanel = new GridBilancePanel();
            this.neinvestPanel = new GridBilancePanel();
            this.gridBilanceSoucet = new GridBilanceSoucetDisp();
            this.zalozkaSoucet = new TabPage("Souhrnná bilance");
            this.SuspendLayout();
            this.investPanel.IsInvest = true;
            this.investPanel.Name = "investPanel";
            this.neinvestPanel.IsInvest = false;
            this.neinvestPanel.Name = "neinvestPanel";
            this.gridBilanceSoucet.Dock = DockStyle.Fill;
            this.zalozkaSoucet.Controls.Add(this.gridBilanceSoucet);
            this.zalozky.Dock = DockStyle.Fill;
            this.zalozky.Name = "zalozky";
            this.pridejZalozku("Projekt", this.projektPanel);
            this.pridejZalozku("Záměr", this.zamerPanel);
            this.pridejZalozku("Harmonogram", this.harmonogramPanel);
            this.pridejZalozku("Investiční bilance", this.investPanel);
            this.pridejZalozku("Neinvestiční bilance", this.neinvestPanel);
            this.zalozky.TabPages.Add(this.zalozkaSoucet);
            this.zalozky.SelectedIndexChanged += new EventHandler(this.zalozky_SelectedIndexChanged);
            this.Controls.Add(this.zalozky);
            this.Name = "frmEDS";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        private void pridejZalozku(string nadpis, Control panel)
        {
            // Each panel gets its own new tab page and fills it completely.
            TabPage zalozka = new TabPage(nadpis);
            panel.Dock = DockStyle.Fill;
            zalozka.Controls.Add(panel);
            this.zalozky.TabPages.Add(zalozka);
        }
    }
}
