/*
 * Builds a filter dialog for a grid with tabs for simple, detail, saved-criteria, expert and
 * history conditions. The constructor routes the split save button's menu items to this form's
 * handlers and hooks the expert expression editor. It adds the expert tab only when the user
 * setting allows it. HistMode and ExpertMode drive setMode, which enables or disables the controls
 * on each tab. InitTpgHistorie builds the history tab in code, and its add and edit handlers fill
 * frmExpertPodminka from static column arrays and store the result in eP_Sol_Hist.
 * OdstranSiObjekty runs at most once and detaches handlers and disposes tracked controls and the
 * grid before calling the base teardown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Windows.Forms.Layout;
using System.Collections.Generic;
using Microsoft.Win32;

using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio;

using CYVETO.Sys.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Filter
{
	public partial class frmFilterProGrid : BasicForms.frmUlozAPridej, IfrmFilterProGrid
	{
        private cSeznamKriterii seznamKriterii;
        private System.Windows.Forms.TextBox txtNazev;
        private System.Windows.Forms.Panel panelSProperty;
        private CYVETO.WinControls.Basic.AvLine avLine1;
        private System.Windows.Forms.TabPage tpgSimple;
        private System.Windows.Forms.TabPage tpgDetail;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.TabPage tpgExpert;
        private System.Windows.Forms.TabPage tpgHistorie;
        private System.Windows.Forms.TabControl tabFilter;
        private CYVETO.WinControls.Basic.AvButton cmdZrus;
        private System.Windows.Forms.TabPage tpgKriteria;
        private CYVETO.WinControls.Basic.AvButton cmdEdit;
        private CYVETO.WinControls.Basic.AvButton btnExport;
        private CYVETO.WinControls.Basic.AvButton btnImport;
        private CYVETO.WinControls.Basic.AvLabel lblNazev;
        private CYVETO.WinControls.Basic.AvLabel lblVyraz;
        private CYVETO.WinControls.Basic.AvRadioButton rbtAnd;
        private CYVETO.WinControls.Basic.AvRadioButton rbtOr;
        private EP_Solution eP_Sol_Exp;
        private EP_Solution eP_Sol_Hist;
        private CYVETO.WinControls.Basic.AvGroupBox gpExpert;
        private CYVETO.WinControls.Basic.AvGroupBox gpHistorie;
        private CYVETO.WinControls.Basic.AvButton btnPridejPodminkuExp;
        private CYVETO.WinControls.Basic.AvButton btnUpravPodminkuExp;
        private CYVETO.WinControls.Basic.AvButton btnOdeberPodminkyExp;
        private CYVETO.WinControls.Basic.AvButton btnPridejPodminkuHist;
        private CYVETO.WinControls.Basic.AvButton btnUpravPodminkuHist;
        private CYVETO.WinControls.Basic.AvButton btnOdeberPodminkyHist;
        private CYVETO.WinControls.Basic.AvLabel pnlNevidimNic;
        private Hashtable htTextyProNevidim;
        public string FilterExpression;
        private string lastTabSelected;
        private string lc;

        private cDefiniceFiltru predDef;
        /// <summary>
        /// Text, který se nastaví po Akceptování filtru pro kontrolu rozdílnosti filtru nastavovaného a filtru pro zakceptování.
        /// </summary>
        public string AkceptTestWhere
        {
            get
            {
                // No copy or validation: the getter returns whatever the setter last stored, and
                // null until something assigns it.
                return lc;
            }
            set
            {
                lc = value;
            }
        }

        /// <summary>
        /// Předaná definice. Nastavuje se v metodě InicializujPredanouCDefFiltru.
        /// </summary>
        private cDefiniceFiltru predanaDefinice { get; set; }

        /// <summary>
        /// InitializeComponent has to run first because every later line touches designer-created
        /// controls such as txtFilter, btnUloz and eP_Sol_Exp, which are null before it.
        /// </summary>
        public frmFilterProGrid()
        {
            InitializeComponent();
            NastavWorkingNadpisOkna("probíhá inicializace filtru...");
            txtFilter.Width = 680;
            txtNazev.Width = 680;
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.ItemOK.Visible = true;
            // Each menu item of the split save button gets its own handler: OK runs the filter
            // through btnOK_Click, Uloz goes to cmdAddSimple_Click, default settings go to
            // cmdShowDefault_Click and save-and-run goes to cmdAddOK_Click.
            btnUloz.ItemOK.Click += new System.EventHandler(btnOK_Click);
            btnUloz.ItemUloz.Click += new System.EventHandler(cmdAddSimple_Click);
            btnUloz.ItemVychoziNastaveni.Visible = true;
            btnUloz.ItemVychoziNastaveni.Click += new System.EventHandler(cmdShowDefault_Click);
            btnUloz.ItemUlozAPridej.Visible = true;
            btnUloz.ItemUlozAPridej.Click += new System.EventHandler(cmdAddOK_Click);
            // Making ItemOK the default item turns running the filter into the button's main
            // action, which matches the "&Spustit" label set next.
            btnUloz.DefaultMenuItem = btnUloz.ItemOK;
            btnUloz.ItemOK.Text = "&Spustit";
            btnUloz.ItemUlozAPridej.Text = "Uložit a S&pustit";
            // Both radio buttons use the same textChanged handler as other condition edits, so
            // switching between AND and OR is treated like any other change to the filter.
            rbtAnd.CheckedChanged += new System.EventHandler(textChanged);
            rbtOr.CheckedChanged += new System.EventHandler(textChanged);
            // ClosingForm is wired to frmFilterProGrid_ClosingForm, which saves the criteria grid
            // layout.
            ClosingForm += new System.ComponentModel.CancelEventHandler(frmFilterProGrid_ClosingForm);
            // These three subscriptions to the expert editor are removed again in
            // OdstranSiObjekty, which uses matching handler methods.
            eP_Sol_Exp.ExpressionChanged += new EventHandler(eP_Sol_Exp_ExpressionChanged);
            eP_Sol_Exp.ConditionEditRequest += new EP_Solution.ConditionEditRequestHandler(eP_Sol_Exp_ConditionEditRequest);
            eP_Sol_Exp.AfterDropLastCondEvent += new EventHandler(eP_Sol_Exp_AfterDropLastCondEvent);
            // RefreshMenu runs after all visibility and text changes so that the menu shows their
            // final state.
            btnUloz.RefreshMenu();
            // The setting is converted with ToString, lower-cased and compared with "true". A
            // missing key falls back to "false". For example, "True" enables the expert tab, while
            // "1" or "yes" leave it off.
            allowExpert = CYVETO.MileRio.TransparentProxy.AvClientUserConfigSingl.GetProperty("ApplicationSettings\\ExpertWhere", "false").ToString().ToLower() == "true";
            // tpgExpert is not on tabFilter until it is added here, so without the setting (and
            // outside the designer) the expert tab never appears.
            if (this.DesignMode || allowExpert)
            {
                inicializujBtnExportImport();
                tabFilter.Controls.Add(tpgExpert);
            }
            // Only when Enviroment.JsemNaProseku returns true does the detail tab get a context
            // menu that fills its fields with random values.
            if (CYVETO.MileRio.Enviroment.JsemNaProseku())
                testovaciMod();
        }

        protected override void OnLoad(EventArgs e)
        {
            // When the form is visible and a memory test is defined, the filter runs at once, as
            // if OK were clicked with null arguments. This happens before base.OnLoad raises the
            // Load event.
            if (Visible && CYVETO.MileRio.MemoryTestLauncher.IsMemoryTestDefined)
                btnOK_Click(null, null);
            base.OnLoad(e);
        }

        /// <summary>
        /// Nastavuje a vrací mód historie
        /// </summary>
        public int HistMode
        {
            get
            {
                return histMode;
            }
            set
            {
                // setMode runs only when the value actually changes, so assigning the current mode
                // again does not re-evaluate which tabs are enabled.
                if (value != histMode)
                {
                    histMode = value;
                    setMode();
                }
            }
        }
        /// <summary>
        /// Nastavuje a vrací mód expertního filtru
        /// </summary>
        public int ExpertMode
        {
            get
            {
                return expertMode;
            }
            set
            {
                if (value != expertMode)
                {
                    expertMode = value;
                    setMode();
                }
            }
        }
        /// <summary>
        /// Nastavuje mód filtru.
        /// </summary>
        private void setMode()
        {
            // Enablement is decided in passes over the two modes (0, 1 or 2). Mode 2 of either
            // kind picks a tab set, the history branch overriding the expert one. Any pair of
            // values in {0,1} selects detail and simple. Finally, a mode of 0 re-enables its own
            // tab. With any other value, for example (3,3), all four flags stay false.
            bool detailEnabled = false;
            bool simpleEnabled = false;

            bool expertEnabled = false;
            bool histEnabled = false;

            if (expertMode == 2)
            {
                detailEnabled = false;
                simpleEnabled = false;
                expertEnabled = true;
                histEnabled = false;
            }

            // This branch comes after the expert one and overwrites its flags. So (2,2) ends with
            // detail and history enabled and expert disabled.
            if (histMode == 2)
            {
                detailEnabled = true;
                simpleEnabled = false;
                expertEnabled = false;
                histEnabled = true;
            }

            // The four pairs listed are exactly the cases where both modes are 0 or 1.
            if ((expertMode == 0 && histMode == 0) || (expertMode == 0 && histMode == 1) || (expertMode == 1 && histMode == 0) || (expertMode == 1 && histMode == 1))
            {
                detailEnabled = true;
                simpleEnabled = true;
                expertEnabled = false;
                histEnabled = false;
            }

            // These overrides run last. (2,0) therefore ends with expert and history enabled and
            // detail and simple disabled, and (0,0) ends with all four enabled.
            if (expertMode == 0)
                expertEnabled = true;
            if (histMode == 0)
                histEnabled = true;

            Control ctrl;
            // On the detail and simple tabs only IWhereAbleControl children are toggled, so labels
            // and other controls stay as they are. On the expert and history tabs every child
            // control is toggled.
            foreach (object c in tpgDetail.Controls)
            {
                ctrl = (Control)c;
                if (ctrl is IWhereAbleControl) ctrl.Enabled = detailEnabled;
            }
            foreach (object c in tpgSimple.Controls)
            {
                ctrl = (Control)c;
                if (ctrl is IWhereAbleControl) ctrl.Enabled = simpleEnabled;
            }
            foreach (object c in tpgExpert.Controls)
            {
                ctrl = (Control)c;
                ctrl.Enabled = expertEnabled;
            }
			// The history tab exists only after InitTpgHistorie has created eP_Sol_Hist. Until
			// then tpgHistorie is not touched.
			if (eP_Sol_Hist != null) {
				foreach (object c in tpgHistorie.Controls) {
					ctrl = (Control)c;
					ctrl.Enabled = histEnabled;
				}
			}

            Utils.Utils.AvApplicationDoEvents();
        }

        /// <summary>
        /// Specifická Visualizace proměnný pokud se definice předává k akceptu od autora. Skrývá se předzpracování
        /// Vždy se musí dát znovu zachovat
        /// </summary>
        public void VzhledProAkceptTestDefinice()
        {
            // The simple and criteria pages are disposed, not just hidden, so this change cannot
            // be undone on the same form instance.
            tabFilter.TabPages.Remove(this.tpgSimple);
            tpgSimple.Dispose();
            tabFilter.TabPages.Remove(this.tpgKriteria);
            tpgKriteria.Dispose();

            AvMenuItem amenu;
            // Every item of the split save button is hidden, and then only itemUloz is shown
            // again. Saving is the one action left in this view.
            foreach (AvMenuItem m in this.btnUloz.MenuItems)
            {
                amenu = m;
                amenu.Visible = false;
            }
            this.btnUloz.itemUloz.Visible = true;
        }

        #region private control - IOrderAbleControl a WhereAbleControl
        /// <summary>
        /// List ovladačů, které odesílaly objekt absOb(jejich metoda GetObjectForWhere() nevrací null) a provedli naplnění textOfWhere. Tyto prvky je potřeba odhášet z eventu AfterValueChange v OdstranSiObjekty.
        /// </summary>
        private List<IWhereAbleControl> listWhereableControlAfterValueChange = null;
        /// <summary>
        /// Tracked so that OdstranSiObjekty can clear each control's FrmFilter reference and
        /// dispose it. A null list means there is nothing to release.
        /// </summary>
        private List<AvSeznamSCudlyWhere> listAvSeznamSCudlyWhere = null;
        /// <summary>
        /// Hosted WPF codebook controls are tracked so that OdstranSiObjekty can clear their form
        /// back-reference and dispose them. A null list is skipped.
        /// </summary>
        private List<CYVETOCiselnikWhereHost> listObjektHostovanehoWpfCiselniku = null;

        #endregion

        public override void OdstranSiObjekty()
        {
            // The flag is set before any work, so a repeated or re-entrant call returns at once,
            // even if an earlier run failed partway through.
            if (odstranSiObjekty_done) return;
            odstranSiObjekty_done = true;
            #region odebírání a odhlášení eventhandlerů
            try
            {
                // Removing a new delegate instance works because delegate removal matches on
                // target and method. Each editor is handled in its own try so that a failure on
                // one does not stop the rest of the teardown.
                if (eP_Sol_Exp != null)
                {
                    try
                    {
                        eP_Sol_Exp.ExpressionChanged -= new EventHandler(eP_Sol_Exp_ExpressionChanged);
                        eP_Sol_Exp.ConditionEditRequest -= new EP_Solution.ConditionEditRequestHandler(eP_Sol_Exp_ConditionEditRequest);
                        eP_Sol_Exp.AfterDropLastCondEvent -= new EventHandler(eP_Sol_Exp_AfterDropLastCondEvent);
                        eP_Sol_Exp = null;
                    }
                    catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                }
                if (eP_Sol_Hist != null)
                {
                    try
                    {
                        eP_Sol_Hist.ExpressionChanged -= new EventHandler(eP_Sol_Hist_ExpressionChanged);
                        eP_Sol_Hist.ConditionEditRequest -= new EP_Solution.ConditionEditRequestHandler(eP_Sol_Hist_ConditionEditRequest);
                        eP_Sol_Hist.AfterDropLastCondEvent -= new EventHandler(eP_Sol_Hist_AfterDropLastCondEvent);
                        eP_Sol_Hist = null;
                    }
                    catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                }

                try
                {
                    #region WhereableControl - datepicker, qbec, rozsah a cudliky
                    if (listWhereableControlAfterValueChange != null)
                    {
                        // For each tracked control: its text-box button state is cleaned if it has
                        // one, it is unsubscribed from AfterValueChange, and it is removed from
                        // its parent and disposed.
                        listWhereableControlAfterValueChange.ForEach(delegate(IWhereAbleControl f)
                        {
                            if (f is IHasAvTextBoxButton)
                                (f as IHasAvTextBoxButton).Clean();
                            f.AfterValueChange -= new EventHandler(textChanged);
                            removeControlFromFilter(f);
                        });
                        listWhereableControlAfterValueChange.Clear();
                        listWhereableControlAfterValueChange = null;
                    }
                    if (listAvSeznamSCudlyWhere != null)
                    {
                        listAvSeznamSCudlyWhere.ForEach(delegate(AvSeznamSCudlyWhere f)
                        {
                            // The back-reference to this form is cleared before disposal so that
                            // the disposed control no longer points at the filter.
                            f.FrmFilter = null;
                            removeControlFromFilter(f);
                            f.Dispose();
                        });
                        listAvSeznamSCudlyWhere.Clear();
                        listAvSeznamSCudlyWhere = null;
                    }
                    if (listObjektHostovanehoWpfCiselniku != null)
                    {
                        listObjektHostovanehoWpfCiselniku.ForEach(delegate(CYVETOCiselnikWhereHost f)
                        {
                            // Only when the hosted control's main where-able control implements
                            // IObjectWithFrmFilterReference is its FilterForm reference cleared.
                            if (f.MainWhereableControl is IObjectWithFrmFilterReference)
                                (f.MainWhereableControl as IObjectWithFrmFilterReference).FilterForm = null;
                            removeControlFromFilter(f);
                            f.Dispose();
                        });
                        listObjektHostovanehoWpfCiselniku.Clear();
                        listObjektHostovanehoWpfCiselniku = null;
                    }
                    txtNazev.TextChanged -= new System.EventHandler(txtNazev_TextChanged);
                    rbtAnd.CheckedChanged -= new System.EventHandler(textChanged);
                    rbtOr.CheckedChanged -= new System.EventHandler(textChanged);
                    #endregion
                }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                #region Grid
                // The grid's context menu is disposed and its handlers removed. The grid's own
                // teardown runs only if it has not run already, and then the field is dropped.
                if (grid != null)
                {
                    if (grid.ContextMenuStrip != null)
                    {
                        grid.ContextMenuStrip.Dispose();
                        grid.ContextMenuStrip = null;
                    }
                    grid.SelectionChanged -= new SelectionHandler(grid_SelectionChanged);
                    grid.ColumnValueChanged -= new ColumnChangedEventHandler(grid_ColumnValueChanged);
                    if (!grid.OdstranSiObjektyVolano)
                        grid.OdstranSiObjekty();
                    grid = null;
                }

                #endregion
                #region Tlačítka
                // Each button is checked for null because the history buttons are created only by
                // InitTpgHistorie.
                if (btnExport != null) btnExport.Click -= new System.EventHandler(this.btnExport_Click);
                if (btnImport != null) btnImport.Click -= new System.EventHandler(this.btnImport_Click);
                if (cmdEdit != null) cmdEdit.Click -= new System.EventHandler(this.cmdEdit_Click);
                if (cmdZrus != null) cmdZrus.Click -= new System.EventHandler(this.cmdZrus_Click);
                if (btnUpravPodminkuHist != null) btnUpravPodminkuHist.Click -= new System.EventHandler(this.btnUpravPodminkuHist_Click);
                if (btnPridejPodminkuHist != null) btnPridejPodminkuHist.Click -= new System.EventHandler(this.btnPridejPodminkuHist_Click);
                if (btnOdeberPodminkyHist != null) btnOdeberPodminkyHist.Click -= new System.EventHandler(this.btnOdeberPodminkyHist_Click);
                if (btnUpravPodminkuExp != null) btnUpravPodminkuExp.Click -= new System.EventHandler(this.btnUpravPodminkuExp_Click);
                if (btnPridejPodminkuExp != null) btnPridejPodminkuExp.Click -= new System.EventHandler(this.btnPridejPodminkuExp_Click);
                if (btnOdeberPodminkyExp != null) btnOdeberPodminkyExp.Click -= new System.EventHandler(this.btnOdeberPodminkyExp_Click);
                #endregion
                #region inicializační atributy definice - ostatní
                predanaDefinice = null;
                seznamSCudly = null;
                seznamKriterii = null;
                eP_Sol_Exp = null;
                #endregion
            }
            catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
            #endregion
            // The base teardown runs in its own try after everything above. It still runs when an
            // earlier step threw, because those errors are caught and reported.
            try
            {
                base.OdstranSiObjekty();
            }
            catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
        }
        /// <summary>
        /// Null is ignored. Any other argument is cast to Control, so an IWhereAbleControl that is
        /// not a Control throws InvalidCastException. The control is detached from its parent
        /// before Dispose.
        /// </summary>
        private void removeControlFromFilter(IWhereAbleControl f)
        {
            if (f != null)
            {
                Control c = (Control)f;
                if (c.Parent != null)
                    c.Parent.Controls.Remove(c);
                c.Dispose();
            }
        }


        /// <summary>
        /// Hodnota proměnné filterDB se nastavuje. Nastavuje se na počátku třídy. Tato proměnná se přidává na konec SQL dotazu pro aplikaci filtru. Pokud se nastavuje nadpis musí se k tomuto řetězci na konci připsat dvě tečky.
        /// </summary>
        private string filterDB = "";
        /// <summary>
        /// Grid s vlastnostmi filtru
        /// </summary>
        private CYVETO.WinControls.Custom.AvRWGrid2 grid = null;
        /// <summary>
        /// Proměnná s vlastnostma
        /// </summary>
        private int thisFormMaxRecordCount = 1000;
        /// <summary>
        ///   Vyžadované proměnné návrháře.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Guard used by OdstranSiObjekty to make teardown run at most once.
        /// </summary>
        private bool odstranSiObjekty_done = false;
        private string addParamVyraz = null;
        private bool open = true;
        private int rozdil = 2;
        private bool filterProPodSeznam = false;
        private string nadpisNadForm = "";
        private int vypniPrekreslovaniZavolano = 0;
        private bool pannaSimpleFiltr = true;
        private object anyObject = null;
        private bool pannaDetailFiltr = true;
        private bool nahoditWorkingOkno = false;
        private int maxLeftForWControl = 0;
        private int maxHeightForWControl = 0;
        private bool NoCount = false;
        private bool showDialog = true;
        private bool editclick = false;
        private bool provadejSelIxCh = true;
        /// <summary>
        /// predvyplnNahodnouHodnotou sets this to false so that random filling does not trigger a
        /// rebuild per field. It then calls textChanged once at the end.
        /// </summary>
        private bool provadejtextCh = true;
        private string primaryTableName = null;
        private string primaryTablePrefix = null;
        private bool poTabChangeNastavVyskuOkna = false;
        private string editingSimpleFilter = "";
        private string editingDetailFilter = "";
        private bool jsemInImplicitClick = false;
        private bool loadRun = true;
        private ISeznamSCudlySeVsemaVlastnostma seznamSCudly = null;


        private void grid_SelectionChanged(object sender, CYVETO.WinControls.Custom.SelectionChangedArgs args)
        {
            // The grid's current data row is passed to nastavFilterPodleDR with false each time
            // the selection changes.
            nastavFilterPodleDR(grid.CurrentDataRow, false);
        }
        private void testovaciMod() {
            tpgDetail.ContextMenuStrip = new AvContextMenu(
                new AvMenuItem("Předvyplň náhodnou hodnotou", predvyplnNahodnouHodnotou));
        }
        /// <summary>
        /// Only the direct children of where-able controls on the detail tab are visited, one level
        /// deep. The exclusion compares exact type names, so only AvTextBoxButton itself is
        /// skipped, not its subclasses.
        /// </summary>
        private void predvyplnNahodnouHodnotou(object sender, EventArgs e) {
            try
            {
                provadejtextCh = false;
                foreach (Control c in tpgDetail.Controls)
                    if (c is IWhereAbleControl)
                        foreach (Control cc in c.Controls)
                            if (cc is ICheckable)
                                if (cc.GetType().ToString() != typeof(AvTextBoxButton).ToString())
                                    ((ICheckable)cc).NastavSiNahodnouHodnotu();
            }
            finally
            {
                provadejtextCh = true;
                textChanged(null, null);
            }
        }
		public override void ReadLookups(bool cekatNaDobehnuti) {
			// The base lookup loading is bracketed by a header in the optimization log, and the
			// returned guid closes that same header.
			Guid g = Sys.CYVETOOptimalizationLog.BeginHeader(this, "ReadLookups", "Načítání číselníků filtr", false);
			base.ReadLookups(cekatNaDobehnuti);
			Sys.CYVETOOptimalizationLog.EndHeader(g);
		}

        public AvSeznamSCudlyWhere[] GetAvSeznamySCudlyWhere()
        {
            // Delegates to getAvSeznamySCudlyWhere with false and null as the arguments.
            return getAvSeznamySCudlyWhere(false, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            // The base class always gets the call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private bool ItemUlozEnabled
        {
            get
            {
                // The getter reads only ItemUloz. The setter changes both items, so the two stay
                // in step only while they are set through this property.
                return btnUloz.ItemUloz.Enabled;
            }
            set
            {
                btnUloz.ItemUloz.Enabled = value;
                btnUloz.ItemUlozAPridej.Enabled = value;
            }
        }
        #region Vzhled pro Histrovii filtru


        /// <summary>
        /// Proměnná AllowExpert - specifikuje, zda je povolen expertní filtr.
        /// </summary>
        private bool allowExpert = false;
        /// <summary>
        /// Proměnná pro ovládani chování filtru po přidání nového prvku
        /// </summary>
        private int histMode = 0;
        /// <summary>
        /// Proměnná pro ovládani chování filtru po přidání nového prvku
        /// </summary>
        private int expertMode = 0;


        /// <summary>
        /// Cleared after the first successful read, so the grid options are loaded from XML at most
        /// once per form.
        /// </summary>
        bool pannaROFXG = true;
        private void readOptionFromXMLGrid()
        {
            try
            {


                // predanaDefinice must be set whenever the grid exists. If it is not, the
                // resulting exception is caught and reported, the flag stays true, and the next
                // call tries again.
                if (pannaROFXG && grid != null)
                {
                    // SqlObjectName is set from the definition's UID before the read. For example,
                    // a UID of "A1" gives "A1_filtrGrid" when ReadOptionFromXML is called with
                    // IdForXML.
                    grid.SqlObjectName = predanaDefinice.UID + "_filtrGrid";
                    grid.ReadOptionFromXML(grid.IdForXML);
                    pannaROFXG = false;
                }
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOErrors.UserErrors(ex);
            }
        }
        /// <summary>
        /// Metoda přepisuje MetadataInfo
        /// </summary>
        /// <param name="grid">Grid, který se namapuje.</param>
        protected virtual void NastavMetaDataInfo(AvRWGrid2 grid)
        {
            grid.AddMetaDataInfo("name", "Název výběru", true);
            grid.AddMetaDataInfo("criteriaCZ", "Kriteria", true);
            grid.AddMetaDataInfo("logicOperatorCZ", "Logický operátor", true);
            grid.AddMetaDataInfo("implicit", "Implicitní");
            grid.AddMetaDataInfo("count", "Zjišťovat počet");
        }
        #region Skupiny vzhledu vlastností
        private void gridProperties()
        {
            // A new grid is created and added to tpgKriteria on every call. Callers are expected
            // to call this once, because the grid field keeps only the latest grid.
            grid = new AvRWGrid2();
            tpgKriteria.Controls.Add(grid);

            grid.Size = new System.Drawing.Size(648, 185);
            grid.Location = new System.Drawing.Point(8, 8);
            grid.IsMultiSelect = true;
            grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // Rows whose logicOperatorCZ value equals "-" are drawn with a blue fore color.
            grid.ColorStyles = new AvisGridStyle[]{
                    new AvisGridStyle(ColorConditionsEnum.Equal, "-", null,
                                                      "logicOperatorCZ", AvisGridStyle.GridColors.BlueForeColor)};

            NastavMetaDataInfo(grid);
            AvMenuItem itemOznacitVse = new AvMenuItem("Označit vše", oznacitVse);
            itemOznacitVse.Icon = CYVETO.MileRio.IcoManager.NavalBitmapuZIkony(CYVETO.MileRio.Enviroment.GetAppPath() + "\\Images\\univerzalni\\zabalit_vse.ico", 16);
            AvMenuItem itemZrusitOznaceni = new AvMenuItem("Zrušit označení", zrusitOznaceni);
            itemZrusitOznaceni.Icon = CYVETO.MileRio.IcoManager.NavalBitmapuZIkony(CYVETO.MileRio.Enviroment.GetAppPath() + "\\Images\\univerzalni\\Stornovat.ico", 16);
            // The context menu gives select-all and clear-selection. It is disposed in
            // OdstranSiObjekty.
            grid.ContextMenuStrip = new AvContextMenu(new AvMenuItem[] { itemOznacitVse, itemZrusitOznaceni });
            grid.SelectionChanged += new SelectionHandler(this.grid_SelectionChanged);
            grid.ColumnValueChanged += new ColumnChangedEventHandler(grid_ColumnValueChanged);
            // IdForXML is the key that readOptionFromXMLGrid and frmFilterProGrid_ClosingForm use
            // to load and save the grid options.
            grid.IdForXML = "FilterGrid";
        }

        #endregion
        #region context menu
        private void oznacitVse(object sender, EventArgs e)
        {
            grid.SelectAll();
        }
        private void zrusitOznaceni(object sender, EventArgs e)
        {
            grid.ClearSelection();
        }

        #endregion
        #endregion


        #region Podminky pro historii

        /// <summary>
        /// Název procedury pro načtení historie objektu
        /// </summary>
        private string nazevProcProNaplneniTmpHist = "cHistoryShow";
        /// <summary>
        /// ID pro zacházení s Temp tabulkou na serveru.
        /// </summary>
		private string idProTempHist = Guid.NewGuid().ToString();

        /// <summary>
        /// Inicializuje záložku pro výběr dle historie, pokud je v nastavení povolena.
        /// </summary>
        public void InitTpgHistorie()
        {
            // The history tab follows the same rule as the expert tab: it is built only when the
            // HistWhere setting lower-cases to "true". Otherwise eP_Sol_Hist and tpgHistorie stay
            // unset.
            if (CYVETO.MileRio.TransparentProxy.AvClientUserConfigSingl.GetProperty("ApplicationSettings\\HistWhere", "false").ToString().ToLower() == "true")
            {
                inicializujBtnExportImport();
                gpHistorie = new AvGroupBox();
                eP_Sol_Hist = new EP_Solution();
                tpgHistorie = new TabPage();
                // Layout is suspended while children are added and positioned, and resumed with
                // false once, just before the tab is attached.
                tpgHistorie.SuspendLayout();
                tpgHistorie.Controls.Add(gpHistorie);
                tpgHistorie.Controls.Add(eP_Sol_Hist);
                tpgHistorie.Location = new System.Drawing.Point(4, 22);
                tpgHistorie.Name = "tpgHistorie";
                tpgHistorie.Size = new System.Drawing.Size(736, 196);
                tpgHistorie.TabIndex = 4;
                tpgHistorie.Text = "Výběr dle historie";

                // The three condition buttons are stacked in the group box: add at y 20, edit at y
                // 48 and remove at y 76.
                btnUpravPodminkuHist = new AvButton();
                btnUpravPodminkuHist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnUpravPodminkuHist.Location = new System.Drawing.Point(8, 48);
                btnUpravPodminkuHist.Name = "btnUpravPodminkuHist";
                btnUpravPodminkuHist.TabIndex = 3;
                btnUpravPodminkuHist.Text = "Upravit...";
                btnUpravPodminkuHist.Click += new System.EventHandler(this.btnUpravPodminkuHist_Click);

                btnPridejPodminkuHist = new AvButton();
                btnPridejPodminkuHist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnPridejPodminkuHist.Location = new System.Drawing.Point(8, 20);
                btnPridejPodminkuHist.Name = "btnPridejPodminkuHist";
                btnPridejPodminkuHist.TabIndex = 1;
                btnPridejPodminkuHist.Text = "Přidat...";
                btnPridejPodminkuHist.Click += new System.EventHandler(this.btnPridejPodminkuHist_Click);

                btnOdeberPodminkyHist = new AvButton();
                btnOdeberPodminkyHist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                btnOdeberPodminkyHist.Location = new System.Drawing.Point(8, 76);
                btnOdeberPodminkyHist.Name = "btnOdeberPodminkyHist";
                btnOdeberPodminkyHist.TabIndex = 2;
                btnOdeberPodminkyHist.Text = "Odebrat";
                btnOdeberPodminkyHist.Click += new System.EventHandler(this.btnOdeberPodminkyHist_Click);

                gpHistorie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
                gpHistorie.SuspendLayout();
                gpHistorie.Controls.Add(btnUpravPodminkuHist);
                gpHistorie.Controls.Add(btnPridejPodminkuHist);
                gpHistorie.Controls.Add(btnOdeberPodminkyHist);
                gpHistorie.Location = new System.Drawing.Point(640, 8);
                gpHistorie.Name = "gpHistorie";
                gpHistorie.Size = new System.Drawing.Size(88, 184);
                gpHistorie.TabIndex = 3;
                gpHistorie.TabStop = false;
                gpHistorie.Text = "Podmínky";

                eP_Sol_Hist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                eP_Sol_Hist.Appearance = EPSLook.SystemClasic;
                eP_Sol_Hist.Location = new System.Drawing.Point(4, 4);
                eP_Sol_Hist.Name = "eP_Sol_Hist";
                eP_Sol_Hist.Size = new System.Drawing.Size(628, 188);
                eP_Sol_Hist.TabIndex = 0;
                // These subscriptions exist only for a history tab built here. OdstranSiObjekty
                // removes them.
                eP_Sol_Hist.ExpressionChanged += new EventHandler(eP_Sol_Hist_ExpressionChanged);
                eP_Sol_Hist.ConditionEditRequest += new EP_Solution.ConditionEditRequestHandler(eP_Sol_Hist_ConditionEditRequest);
                eP_Sol_Hist.AfterDropLastCondEvent += new EventHandler(eP_Sol_Hist_AfterDropLastCondEvent);

                gpHistorie.ResumeLayout(false);
                tpgHistorie.ResumeLayout(false);
                // The page is added to tabFilter only after it is fully built.
                tabFilter.Controls.Add(tpgHistorie);
            }
        }

        private void eP_Sol_Hist_AfterDropLastCondEvent(object sender, EventArgs e)
        {
            // Going through the property calls setMode, so with history mode 0 the history tab's
            // controls become enabled again.
            HistMode = 0;
        }

        private void eP_Sol_Hist_ExpressionChanged(object sender, EventArgs e)
        {
            // Any change in the history expression rebuilds the combined filter through
            // sestavFilterSimplDetailHist.
            sestavFilterSimplDetailHist();
        }

        private void btnPridejPodminkuHist_Click(object sender, EventArgs e)
        {
            // Without a primary table name the dialog cannot be used, so an informational
            // exception is thrown before anything is created.
            if (primaryTableName == null || primaryTableName == "")
                throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Není specifikován název tabulky pro vyhledávání dle historie.");
            frmExpertPodminka frm = new frmExpertPodminka();
            frm.ObjectForHistTable = primaryTableName;
            // columnNamesHist and publicNamesHist are static and must be filled first.
            // publicNamesHist must be at least as long as columnNamesHist, or indexing throws.
            // Each row holds the index, the column name and the public name.
            for (int i = 0; i < columnNamesHist.Length; i++)
                frm.Kriteria.Rows.Add(new object[] { i, columnNamesHist[i], publicNamesHist[i] });
            frm.Pform = this;
            frm.RefreshCiselnik();
            frm.ShowAsDialog();
            // An empty or null result means the user added nothing, so the modes and the
            // expression stay unchanged.
            if (frm.Ret != "" && frm.Ret != null)
            {
                // expertMode is assigned to the field directly, so setMode runs only once, through
                // HistMode. The pair (1,2) enables detail and history and disables simple and
                // expert.
                expertMode = 1;
                HistMode = 2;
                eP_Sol_Hist.InsertNextCondition(frm.Ret, frm.RetDb, frm.RetCol, "");
                textChanged(null, null);
            }
            // The dialog's back-reference to this form is cleared before it is disposed.
            frm.Pform = null;
            frm.Dispose();
        }

        private void btnUpravPodminkuHist_Click(object sender, EventArgs e)
        {
            DataRow[] oznacene = eP_Sol_Hist.VratOznacenePodminky();
            // One edit dialog opens per selected condition, one after another. A null selection
            // does nothing.
            if (oznacene != null)
            {
                foreach (DataRow dr in oznacene)
                    eP_Sol_Hist_ConditionEditRequest(null, dr);
            }
        }

        private void btnOdeberPodminkyHist_Click(object sender, EventArgs e)
        {
            eP_Sol_Hist.PerformDropOperation();
        }

        private void eP_Sol_Hist_ConditionEditRequest(object sender, DataRow dr)
        {
            if (primaryTableName == null || primaryTableName == "")
                throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Není specifikován název tabulky pro vyhledávání dle historie.");
            frmExpertPodminka frm = new frmExpertPodminka();
            frm.ObjectForHistTable = primaryTableName;
            for (int i = 0; i < columnNamesHist.Length; i++)
                frm.Kriteria.Rows.Add(new object[] { i, columnNamesHist[i], publicNamesHist[i] });
            frm.RefreshCiselnik();
            frm.Pform = this;
            // The dialog is preloaded from the row before it is shown. Unlike adding, editing
            // leaves both modes unchanged.
            frm.Nacti(dr);
            frm.ShowAsDialog();
            if (frm.Ret != "" && frm.Ret != null)
            {
                // The row's "index" is converted to a byte, so values above 255 throw
                // OverflowException. The editor changes the condition in place at that index.
                eP_Sol_Hist.EditCondition(frm.Ret, frm.RetDb, frm.RetCol, "", Convert.ToByte(dr["index"]));
                eP_Sol_Hist_ExpressionChanged(null, null);
            }
            frm.Pform = null;
            frm.Dispose();
        }

        #region inicializační eventhandlery - specificky pro Historii
        /// <summary>
        /// Metoda, která při zavírání formuláře uloží nastavení gridu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFilterProGrid_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Only the grid layout is saved. Errors are reported and e.Cancel is never
                // touched, so a failed save does not stop the form from closing.
                if (grid != null) grid.SaveOptionToXML(grid.IdForXML);
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOErrors.UserErrors(ex);
            }
        }
        #endregion

        #region inicializační atributy - specificky pro Historii
        /// <summary>
        /// Indikuje zda je buttonem Promaznutí Temp filtru historie
        /// </summary>
        public bool PromaznoutCTempFiltrHistorie = false;
        #endregion

        /// <summary>
        /// These arrays are static, so every instance of the form shares the same history columns.
        /// All three must be filled before the history dialogs are opened.
        /// </summary>
        private static string[] columnNamesHist;
        private static string[] publicNamesHist;
        private static string[] columnTypesHist;

        bool tablaUzNaplnena = false;

        #region promenne hist.

        /// <summary>
        /// Doplňuje se na zadat WHERE - parametr pro být srozumitelný pro definici kriteriíí(mimo filtru ne)
        /// </summary>
        public static string OddelovacHistWheru;
        /// <summary>
        /// Static font caches are shared by all instances of the form.
        /// </summary>
        private static System.Drawing.Font bold_cache;
        private static System.Drawing.Font nobold_cache;
        #endregion

        #endregion
        private EventHandler lb;
    }
}
