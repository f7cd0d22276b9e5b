/*
 * Provides the grid-based variant of the code-list popup, plus a small popup form for entering an
 * amount. BasePopupFormGrid builds its AvROGrid in SestavForm from ObjektCiselnik: it copies the
 * current table, maps and sizes the columns, restores the saved layout and applies the sort, then
 * docks the grid into hlavniPanel. Filtering, unfiltering and refreshing all end in refreshData,
 * which saves the layout, reloads the data, rebinds the grid and reselects ObjektCiselnik.Key.
 * predZavrenim stores the sort and layout and returns the chosen key. frmTextBoxMoneyAdd is a
 * separate one-field popup that hands back an amount through Hodnota and VemSiHodnotu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CYVETO.WinControls.Custom;
using System.Data;
using CYVETO.MileRio.Security;
using System.Collections;
using System.Management;
using CYVETO.Sys;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Pomocná třída, která nahrazuje původní třídu FormForCis.
    /// Tato třída nahrazuje funkcionalitu původního ovladače FormForCis, u kterého bylo nutné vyvolávat metodu VytvorGUI() v konstruktoru.
    /// Implementace virtuální metody SestavForm je povinná, v této metodě se vykonává vytvoření ovladače, který je použit jako držák mřížky.
    /// </summary>
    public class BasePopupFormGrid : BasePopupForm
    {
        /// <summary>
        /// Created only in SestavForm, and every other member here uses it, so SestavForm must run
        /// before any of them, including the FormClosed handler.
        /// </summary>
        private AvROGrid grid;
        /// <summary>
        /// Prefix of the layout key passed to ReadOptionFromXML and SaveOptionToXML; it is joined
        /// with ObjektCiselnik.GuidProXML so each code list keeps its own saved grid layout.
        /// </summary>
        private string xid = "AvCiselnikPopup";
        /// <summary>
        /// True while the customization form raised from the grid is open; it tells the hide
        /// handler whether it should release noClose.
        /// </summary>
        private bool scf = false;
        /// <summary>
        /// Extra parameters for the filter definition; when this is null, naplnDefiniciFiltru
        /// supplies an empty Hashtable instead.
        /// </summary>
        private Hashtable additionalParms = null;

        // definice filtru
        CYVETO.WinControls.Filter.cDefiniceFiltru filterDef = new CYVETO.WinControls.Filter.cDefiniceFiltru();

        public BasePopupFormGrid()
            : base()
        {
            // Detaches the grid handlers when the form closes, matching the four subscriptions
            // made in SestavForm.
            this.FormClosed += new FormClosedEventHandler(BasePopupFormGrid_FormClosed);
        }

        private void BasePopupFormGrid_FormClosed(object sender, FormClosedEventArgs e)
        {
            grid.Click -= new EventHandler(grid_Click);
            grid.MouseClick -= new MouseEventHandler(grid_MouseClick);
            grid.ShowCustomizationForm -= new EventHandler(grid_ShowCustomizationForm);
            grid.HideCustomizationForm -= new EventHandler(grid_HideCustomizationForm);
        }
        /// <summary>
        /// Moves focus to the first sort column. GetSort returns a string such as "Nazev ASC, Kod
        /// DESC", and the text before its first space, here "Nazev", becomes the focused column; an
        /// empty or null sort falls back to DisplayField.
        /// </summary>
        private void setFocusSorted()
        {
            string sort = grid.GetSort();
            if (sort == null || sort == "")
                grid.FocusedColumnName = this.ObjektCiselnik.DisplayField;
            else
            {
                string Prvni = sort.Substring(0, sort.IndexOf(" "));
                grid.FocusedColumnName = Prvni.Trim();
            }
        }

        /// <summary>
        /// Applies fixed widths from PopupColumns when AutoWidth is off. For each name in
        /// DataSetNames, the second value stored under that name is the width: a stored "120" sets
        /// the column to 120, while 0 or a negative value leaves the grid's width as it is.
        /// </summary>
        private void setColumsWidth()
        {
            int i = 0;
            int sirka = 0;
            string[] pomnames = ObjektCiselnik.DataSetNames;

            if (!ObjektCiselnik.AutoWidth)
            {
                for (i = 0; i < pomnames.GetLength(0); i++)
                {
                    // nastav slupce podle hashu
                    sirka = System.Convert.ToInt32(ObjektCiselnik.PopupColumns.GetValues(pomnames[i])[1]);
                    if (sirka > 0)
                        grid.SetColumnWidth(pomnames[i], sirka);
                }
            }
            else
            {
                // zde nic neresim protoze se na to koukam v udalosti,---> AvROGrid --->grid_KeyDown, grid_KeyUp, 
                //																				ColumnWidthChanged,ColumnStartedDrag,Scroll
                //																				MouseMove, MouseUp, SetSelectedRow
            }
        }

        /// <summary>
        /// A click inside a row picks that row at once, the same as a double-click; a click
        /// elsewhere, such as on a header, only moves the focused column to the column under the
        /// pointer.
        /// </summary>
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            CYVETOGridHitInfo hitInfo = grid.LocateObject(new Point(e.X, e.Y));

            if (hitInfo.InRow)
            {
                grid_DoubleClick(null, null);
                grid.EventHandled = true;
            }
            else
            {
                grid.FocusedColumnName = hitInfo.Column_FieldName;
            }

        }

        /// <summary>
        /// While the customization form is open, noClose is held true and the button that opens the
        /// form is disabled, so a second customization cannot start.
        /// </summary>
        private void grid_ShowCustomizationForm(object sender, EventArgs e)
        {
            scf = true;
            noClose = true;
            btnCustCol.Enabled = false;
        }

        /// <summary>
        /// Releases noClose only when the show handler set scf, restores the TopMost that
        /// customColumns cleared, and re-enables the customization button.
        /// </summary>
        private void grid_HideCustomizationForm(object sender, EventArgs e)
        {
            if (scf)
                noClose = false;
            scf = false;
            this.TopMost = true;
            btnCustCol.Enabled = true;
        }

        /// <summary>
        /// Builds filterDef from the grid's current column mapping. Row i of the mapping gives the
        /// data column name in [i,0] and the shown caption in [i,1]; the type is the full .NET type
        /// name of the matching DataTable column, such as System.String. SQLColumnNames and
        /// FilterColumnNames are only sized to the same length here.
        /// </summary>
        private void naplnDefiniciFiltru()
        {
            string[,] m_ColumnMapping = grid.GetColumnMapping();
            int i = 0;

            DataColumnCollection columns = grid.GetDataTable().Columns;

                filterDef.ColumnNames = new string[m_ColumnMapping.GetLength(0)];
                filterDef.Names = new string[filterDef.ColumnNames.Length];
                filterDef.Types = new string[filterDef.ColumnNames.Length];
                filterDef.SQLColumnNames = new string[filterDef.ColumnNames.Length];
                filterDef.FilterColumnNames = new string[filterDef.ColumnNames.Length];

                i = 0;
                for (; i < m_ColumnMapping.GetLength(0); i++)
                {
                    filterDef.ColumnNames[i] = m_ColumnMapping[i, 0];
                    filterDef.Names[i] = m_ColumnMapping[i, 1];
                    // Each mapped column name must exist in the bound DataTable, because the name
                    // indexer returns null for an unknown column and reading DataType then throws.
                    filterDef.Types[i] = columns[filterDef.ColumnNames[i]].DataType.ToString();
                }

            // The form's Name serves as the filter's UID.
            filterDef.UID = this.Name;
            filterDef.Nazev = "Uživatelský filtr";

            if (additionalParms == null)
                filterDef.AdditionalParms = new Hashtable();
            else
                filterDef.AdditionalParms = additionalParms;

            filterDef.ReadFromSQLServer = false;
        }

        private void grid_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Accepts the focused row through zavriCiselnik(true); grid_MouseClick also calls this
        /// handler directly, with null arguments.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (grid.FocusedColumnName != "" || grid.FocusedColumnName != null)
                zavriCiselnik(true);
        }

        /// <summary>
        /// Selects the row whose KeyField equals key. SelectRows returns the row number, or -1 when
        /// no row matches, in which case nothing is scrolled; a null key is ignored.
        /// </summary>
        public override void SetKey(string key)
        {
            if (key != null)
            {
                int currRow = this.grid.SelectRows(ObjektCiselnik.KeyField, key);
                if (currRow > -1)
                    this.grid.ShowSelectedRow();
            }
        }

        /// <summary>
        /// Builds the grid, and must run before the form is used. The steps go in order: handlers
        /// are attached, data is bound, columns are mapped and adjusted, widths are set and the
        /// saved layout is read, and only then is the sort applied. Trace entries mark each stage.
        /// </summary>
        public override void SestavForm()
        {
            string[] radek1 = null;
            string[] radek2 = null;
            string[] aRazaneSloupcy = null;

            char[] deli1 = null;
            char[] mezera = null;

            AvTrace.WriteToTrace("OpenFormForCis - Begin", this, vratSessionId());

            // rozsirujeme ovladac o to, co bylo pouzito na formulari
            grid = new AvROGrid();
            grid.Click += new EventHandler(grid_Click);
            grid.MouseClick += new MouseEventHandler(grid_MouseClick);
            grid.ShowCustomizationForm += new EventHandler(grid_ShowCustomizationForm);
            grid.HideCustomizationForm += new EventHandler(grid_HideCustomizationForm);


            // priprav komponentu

            DataView tempView = new DataView(ObjektCiselnik.CurrentDataView.Table.Copy());
            // The grid is bound to a view over a copy of the current table, carrying over its Sort
            // and RowFilter, so work in the grid does not touch the table behind
            // ObjektCiselnik.CurrentDataView.
            tempView.Sort = ObjektCiselnik.CurrentDataView.Sort;
            tempView.RowFilter = ObjektCiselnik.CurrentDataView.RowFilter;

            AvTrace.WriteToTrace("OpenFormForCis - po zajisteni dataView", this, vratSessionId());

            if (tempView != null)
                grid.SetDataTable(tempView, true);


            // First of four BeginUpdate calls; they are balanced by the four EndUpdate calls at
            // the end of the method.
            grid.BeginUpdate();
            AvTrace.WriteToTrace("OpenFormForCis - po prirazeni DS", this, vratSessionId());


            grid.GroupingEnabled = false;
            grid.GroupPanelShow = false;
            grid.EnableColumnMenu = false;

            // nastav mapovani a prejmenuj sloupce

            string[] pomdataSetNames = ObjektCiselnik.DataSetNames;

            // Maps each data column name in DataSetNames to the caption at the same position in
            // PublicNames.
            grid.ColumnMapping(pomdataSetNames, ObjektCiselnik.PublicNames);
            grid.GuidProPravo = null;

            AvTrace.WriteToTrace("OpenFormForCis - pred uprav sloupce", this, vratSessionId());
            // uprav sloupce a nastav specialni parametry
            grid.UpravSloupce();

            grid.BeginUpdate();
            AvTrace.WriteToTrace("OpenFormForCis - po uprav sloupce", this, vratSessionId());

            // nastavim spravne sloupce
            setColumsWidth();
            AvTrace.WriteToTrace("OpenFormForCis - po set columns width", this, vratSessionId());

            grid.BeginUpdate();
            // Restores the saved layout for this code list before the sort is set below.
            grid.ReadOptionFromXML(xid + ObjektCiselnik.GuidProXML);

            grid.BeginUpdate();

            if (tempView != null)
            {
                // With no SortStr, the list is sorted ascending by DisplayField.
                if (ObjektCiselnik.SortStr == null || ObjektCiselnik.SortStr == "")
                {
                    {
                        string[] c = { ObjektCiselnik.DisplayField };
                        ColumnSortOrder[] d = { ColumnSortOrder.Ascending };
                        grid.SetSortOrder(c, d);
                    }
                }
                else
                {
                    // SortStr is parsed as comma-separated parts, each expected to hold a column
                    // name and a direction separated by one space. For example, "Nazev asc, Kod
                    // desc" gives the columns Nazev and Kod with orders Ascending and Descending;
                    // any direction other than ASC, in any letter case, counts as Descending.
                    string SortStr = ObjektCiselnik.SortStr;
                    deli1 = new char[] { System.Convert.ToChar(",") };
                    mezera = new char[] { System.Convert.ToChar(" ") };

                    radek1 = SortStr.Split(deli1);
                    aRazaneSloupcy = new string[radek1.Length];
                    ColumnSortOrder[] k = new ColumnSortOrder[radek1.Length];
                    for (int j = 0; j < radek1.Length; j++)
                    {
                        radek2 = radek1[j].Trim().Split(mezera);
                        aRazaneSloupcy.SetValue(radek2[0], j);
                        if (radek2[1].ToUpper() == "ASC")
                            k.SetValue(ColumnSortOrder.Ascending, j);
                        else
                            k.SetValue(ColumnSortOrder.Descending, j);
                    }
                    if (aRazaneSloupcy.Length > 0 && k.Length > 0)
                        grid.SetSortOrder(aRazaneSloupcy, k);
                    else
                    {
                        string[] c = { ObjektCiselnik.DisplayField };
                        ColumnSortOrder[] d = { ColumnSortOrder.Ascending };
                        grid.SetSortOrder(c, d);
                    }
                }
            }

            // Focus follows the first sort column once sorting is in place.
            setFocusSorted();
            AvTrace.WriteToTrace("OpenFormForCis - po sortech", this, vratSessionId());

            grid.Dock = DockStyle.Fill;
            grid.ZmenVelikostNaVnitrniSirku(this);
            // The grid is added to hlavniPanel while updates are still suspended, and updates
            // resume only afterwards.
            hlavniPanel.Controls.Add(grid);

            AvTrace.WriteToTrace("OpenFormForCis - po end update", this, vratSessionId());
            grid.EndUpdate();

            grid.EndUpdate();

            grid.EndUpdate();

            grid.EndUpdate();
            AvTrace.WriteToTrace("OpenFormForCis - End", this, vratSessionId());
        }

        /// <summary>
        /// Opens the filter dialog for the grid's columns. If the dialog returns true, its
        /// expression becomes the popup filter, and a null or empty expression clears it; the data
        /// is refreshed either way. Errors are shown in a message box, and the finally block
        /// releases the dialog if it was created and resets noClose.
        /// </summary>
        protected override void filter()
        {
            // vytvorim filter formular
            CYVETO.WinControls.Filter.frmFilterProGrid filter = null;
            try
            {
                filter = new CYVETO.WinControls.Filter.frmFilterProGrid();

                filter.AnyObject = this.ObjektCiselnik;

                //Vytvoří se popisy a definice filtru
                naplnDefiniciFiltru();

                // Conditions entered in the dialog are joined with AND.
                filterDef.LogicOperator = " and ";

                if (filter.VylovFilter(ref filterDef, null))
                {
                    if (filterDef.Vyraz != null && filterDef.Vyraz != "")
                        ObjektCiselnik.SetPopupFilter(this, filterDef.Vyraz);
                    else
                        ObjektCiselnik.SetPopupFilter(this, "");
                }

                grid.Focus();
                refreshData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (filter != null)
                {
                    filter.OdstranSiObjekty();
                    filter.Dispose();
                    filter = null;
                }

                noClose = false;
            }
        }

        /// <summary>
        /// Clears the popup filter, selects the code list's current key again and reloads through
        /// refreshData.
        /// </summary>
        protected override void unfilter()
        {
            this.ObjektCiselnik.SetPopupFilter(this, "");

            SetKey(this.ObjektCiselnik.Key);

            grid.Focus();
            refreshData();
        }

        /// <summary>
        /// Reloads the list while keeping the user's view. The layout is saved before rebinding and
        /// read back after, and the row number is restored; SetKey then moves to ObjektCiselnik.Key
        /// when that key is found. Unlike SestavForm, this binds the grid directly to
        /// CurrentDataView rather than to a copy.
        /// </summary>
        protected override void refreshData()
        {
            int pomC = grid.CurrentRowNumber;

            this.grid.SaveOptionToXML(xid + ObjektCiselnik.GuidProXML);

            // When OnRefreshButtonClick returns false, no custom refresh handled it, so the
            // default RefreshDataSet runs.
            if (!this.ObjektCiselnik.OnRefreshButtonClick())
                this.ObjektCiselnik.RefreshDataSet();

            grid.SetDataTable(this.ObjektCiselnik.CurrentDataView, true);

            setColumsWidth();

            grid.UpravSloupce();

            grid.ReadOptionFromXML(xid + ObjektCiselnik.GuidProXML);
            grid.CurrentRowNumber = pomC;

            SetKey(this.ObjektCiselnik.Key);

            grid.Focus();
            setFocusSorted();

        }

        /// <summary>
        /// Prepares the close and returns the chosen key. The grid's sort is stored in SortStr so
        /// the next SestavForm reapplies it, and the grid is reset to DisplayField ascending before
        /// its layout is saved. The key comes from the first selected row's KeyField, or is null
        /// when GetSelectedRows returns null.
        /// </summary>
        protected override string predZavrenim()
        {
            grid.BeginUpdate();

            this.ObjektCiselnik.SortStr = grid.GetSort();
            grid.SetSortOrder(new string[] { this.ObjektCiselnik.DisplayField }, new CYVETO.WinControls.Custom.ColumnSortOrder[] { CYVETO.WinControls.Custom.ColumnSortOrder.Ascending });

            grid.EndUpdate();
            this.grid.SaveOptionToXML(xid + ObjektCiselnik.GuidProXML);

            string krij = null;

            if (grid.GetSelectedRows() != null)
                krij = grid.GetSelectedRows().Rows[0][this.ObjektCiselnik.KeyField].ToString();

            return krij;
        }

        /// <summary>
        /// Keeps the popup open and lets it drop behind while the customization form is in use;
        /// grid_HideCustomizationForm reverses both settings.
        /// </summary>
        protected override void customColumns()
        {
            noClose = true;
            this.TopMost = false;
            grid.ColumnsCustomization();
        }
    }

    /// <summary>
    /// Small tool window with a single money text box for entering an amount. Enter, Tab or leaving
    /// the box stores the amount in Hodnota and marks it as taken through VemSiHodnotu; Escape
    /// closes the form without marking it.
    /// </summary>
    public class frmTextBoxMoneyAdd : AvForm
    {
        private AvTextBoxMoney avTextBoxMoney;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Amount captured when the entry is accepted; it stays 0 until then.
        /// </summary>
        private CYVETO.MileRio.DBDecimal hodnota = 0;
        /// <summary>
        /// Cleared when the form starts closing; after that, the VemSiHodnotu setter no longer
        /// changes the flag.
        /// </summary>
        private bool muzesNastavovatVemSiHodnotu = true;
        private bool vemSiHodnotu = false;

        public frmTextBoxMoneyAdd()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            MinimizeBox = false;
            MaximizeBox = false;
            avTextBoxMoney.PovolPridavatVNovymTextBoxu = false;
            this.ShowInTaskbar = false;
            avTextBoxMoney.KeyUp += new KeyEventHandler(avTextBoxMoney_KeyUp);
            avTextBoxMoney.LostFocus += new EventHandler(avTextBoxMoney_LostFocus);
            this.Closing += new System.ComponentModel.CancelEventHandler(frmTextBoxMoneyAdd_Closing);
        }


        public void NastavMasku(string mask)
        {
            avTextBoxMoney.Mask = mask;
        }

        public CYVETO.MileRio.DBDecimal Hodnota
        {
            get
            {
                return hodnota;
            }
        }

        /// <summary>
        /// Tells the caller whether Hodnota was accepted. The setter has no effect once closing has
        /// begun, so a LostFocus that follows an Escape close cannot turn the flag true;
        /// NastavVemSiHodnotu sets it without that check.
        /// </summary>
        public bool VemSiHodnotu
        {
            get
            {
                return vemSiHodnotu;
            }
            set
            {
                if (muzesNastavovatVemSiHodnotu)
                    vemSiHodnotu = value;
            }
        }

        public void NastavVemSiHodnotu(bool jak)
        {
            vemSiHodnotu = jak;
        }

        private void frmTextBoxMoneyAdd_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            muzesNastavovatVemSiHodnotu = false;
        }

        /// <summary>
        /// Return and Tab accept the amount and close the form, Escape closes without accepting,
        /// and every other key is marked as handled on key up.
        /// </summary>
        private void avTextBoxMoney_KeyUp(object sender, KeyEventArgs e)
        {
            // kdyz se preda tak je pridano
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                hodnota = avTextBoxMoney.Hodnota;
                VemSiHodnotu = true;
                this.Close();
            }
            else
                // kdyz je Esc tak neni pridno
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else
                    e.Handled = true;
        }

        /// <summary>
        /// Leaving the box accepts the current amount and closes the form, the same as pressing
        /// Return.
        /// </summary>
        private void avTextBoxMoney_LostFocus(object sender, EventArgs e)
        {
            hodnota = avTextBoxMoney.Hodnota;
            VemSiHodnotu = true;
            Close();
        }

        /// <summary>
        /// Shows the form without waiting, with a width of sirka plus 4. Int32.MinValue for x or y
        /// centers the form on screen; otherwise negative coordinates are clamped to 0, and the
        /// form is placed at x + 2 and p pixels above y. For example, x = 100, y = 200 and sirka =
        /// 150 without the green XP style give Width 154, Left 102 and Top 180.
        /// </summary>
        public void ZobrazSe(int x, int y, int sirka)
        {
            int p = 20;
            if (AvStyle.MaXPStyleZelenou())
                p = 15;

            this.Width = sirka + 4;

            if (x == Int32.MinValue || y == Int32.MinValue)
                this.StartPosition = FormStartPosition.CenterScreen;
            else
            {
                if (x < 0) x = 0;
                if (y < 0) y = 0;

                this.StartPosition = FormStartPosition.Manual;
                this.Left = x + 2;
                this.Top = y - p;
            }

            this.Show();
        }
        /// <summary>
        /// Releases the designer components container before the base form is disposed.
        /// </summary>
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
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.avTextBoxMoney = new CYVETO.WinControls.Custom.AvTextBoxMoney();
            this.SuspendLayout();
            this.avTextBoxMoney.BackColor = System.Drawing.Color.LightYellow;
            this.avTextBoxMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.avTextBoxMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avTextBoxMoney.Location = new System.Drawing.Point(0, 0);
            this.avTextBoxMoney.Name = "avTextBoxMoney";
            this.avTextBoxMoney.RozsahHodnot = CYVETO.WinControls.Custom.AvTextBoxMoney.KladneZaporneOboji.Oboji;
            this.avTextBoxMoney.Size = new System.Drawing.Size(202, 20);
            this.avTextBoxMoney.TabIndex = 0;
            this.avTextBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(202, 20);
            this.Controls.Add(this.avTextBoxMoney);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTextBoxMoneyAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Přičtení/odečtení částky";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
