/*
 * Wraps a read-only, full-row-select DataGridView that shows a DataTable through a DataView. It
 * keeps the table, the column mapping, the grouping columns and the sort string as state that
 * survives rebinding. Every bind or sorting call ends in a new DataView or in ObnovRazeni, and
 * both write the combined sort from VratRazeni into the bound view, with grouping columns first.
 * Row colours are decided per cell in CellFormatting by VratBarvuRadku, so a change to styles or
 * zebra only needs a repaint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Seznam jen ke čtení nad DataTable: sloupce a jejich nadpisy dává ColumnMapping, řazení SetSortOrder,
    /// obarvení řádků ColorStyles (jinak střídavé "zebra" pozadí, které ZrusZebru vypne). Grupovani řadí
    /// nejdřív podle sloupců skupiny, aby řádky jedné skupiny stály u sebe.
    /// </summary>
    public class AvROGrid : UserControl
    {
        /// <summary>
        /// The inner grid holds all rows, selection and columns; most public members here delegate
        /// to it.
        /// </summary>
        protected DataGridView grid;
        /// <summary>
        /// This is the table given to the last SetDataTable. GetSelectedRows clones its schema,
        /// SelectRows checks columns against it, and VratRazeni uses it to filter grouping columns,
        /// so while it is null none of these have any effect.
        /// </summary>
        private DataTable tabulka;
        /// <summary>
        /// Never null, because the ColorStyles setter replaces null with an empty array, so
        /// VratBarvuRadku can loop without a check.
        /// </summary>
        private AvisGridStyle[] colorStyles = new AvisGridStyle[0];
        private string[] skupiny = new string[0];
        /// <summary>
        /// User sort in DataView.Sort syntax as built by SetSortOrder; empty means no extra order.
        /// </summary>
        private string razeni = "";
        private bool zebra = true;
        private bool groupPanelShow;
        private bool showFilterPanel;
        private bool statusBarVisible = true;
        private bool groupingEnabled = true;
        private string guidProPravo = "";
        /// <summary>
        /// Stays null until ColumnMapping is called; while it is null, UplatniMapovani leaves the
        /// generated columns untouched.
        /// </summary>
        private string[] mapovaneSloupce;
        private string[] mapovaneNadpisy;

        public AvROGrid()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoGenerateColumns = true;
            // Colour is computed per cell at paint time rather than stored on rows, so it follows
            // re-sorting and rebinding.
            grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
            // A bind regenerates columns and shows them all again, so the stored mapping is
            // reapplied after every bind.
            grid.DataBindingComplete += delegate { UplatniMapovani(); };
            Controls.Add(grid);
        }

        #region vlastnosti
        public bool IsMultiSelect
        {
            get { return grid.MultiSelect; }
            set { grid.MultiSelect = value; }
        }

        public AvisGridStyle[] ColorStyles
        {
            get { return colorStyles; }
            // Invalidate forces a repaint, so CellFormatting recomputes row colours with the new
            // styles.
            set { colorStyles = value ?? new AvisGridStyle[0]; grid.Invalidate(); }
        }

        public bool GroupPanelShow
        {
            get { return groupPanelShow; }
            set { groupPanelShow = value; }
        }

        public bool ShowFilterPanel
        {
            get { return showFilterPanel; }
            set { showFilterPanel = value; }
        }

        public bool StatusBarVisible
        {
            get { return statusBarVisible; }
            set { statusBarVisible = value; }
        }

        public bool GroupingEnabled
        {
            get { return groupingEnabled; }
            set { groupingEnabled = value; }
        }

        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }

        public int CurrentRowNumber
        {
            // -1 means no current row. The value is the position in the sorted view, not the index
            // in the DataTable.
            get { return grid.CurrentRow == null ? -1 : grid.CurrentRow.Index; }
            set
            {
                // Out-of-range values and a grid without columns are ignored. The current cell
                // goes to the first visible column, because DataGridView throws when a hidden cell
                // is made current.
                if (value >= 0 && value < grid.Rows.Count && grid.Columns.Count > 0)
                    grid.CurrentCell = grid.Rows[value].Cells[PrvniViditelnySloupec()];
            }
        }

        public string FocusedColumnName
        {
            // Returns the data column name, not the header text, so it can be passed back to the
            // setter.
            get { return grid.CurrentCell == null ? "" : grid.Columns[grid.CurrentCell.ColumnIndex].DataPropertyName; }
            set
            {
                DataGridViewColumn c = Sloupec(value);
                // An unknown name, a hidden column or a missing current row leaves the focus
                // unchanged.
                if (c != null && grid.CurrentRow != null && c.Visible)
                    grid.CurrentCell = grid.CurrentRow.Cells[c.Index];
            }
        }

        public DataRow CurrentDataRow
        {
            get
            {
                if (grid.CurrentRow == null)
                    return null;
                DataRowView drv = grid.CurrentRow.DataBoundItem as DataRowView;
                return drv == null ? null : drv.Row;
            }
        }
        #endregion

        #region metody
        public void SetDataTable(DataTable dt)
        {
            SetDataTable(dt, true);
        }

        public void SetDataTable(DataTable dt, bool createColumns)
        {
            tabulka = dt;
            grid.AutoGenerateColumns = createColumns;
            // Each call builds a fresh DataView with an empty filter and current rows only, sorted
            // by VratRazeni. Grouping and sort set before binding therefore apply at once.
            grid.DataSource = dt == null ? null : new DataView(dt, "", VratRazeni(), DataViewRowState.CurrentRows);
        }

        public void SetDataTable(DataView dv, bool createColumns)
        {
            tabulka = dv == null ? null : dv.Table;
            grid.AutoGenerateColumns = createColumns;
            grid.DataSource = dv;
            // A passed-in view that has its own Sort keeps it; only an unsorted view receives the
            // grouping and user sort.
            if (dv != null && dv.Sort.Length == 0)
                ObnovRazeni();
        }

        public DataTable GetDataTable()
        {
            return tabulka;
        }

        /// <summary>
        /// Ukáže jen vyjmenované sloupce v daném pořadí s danými nadpisy; ostatní skryje.
        /// </summary>
        public void ColumnMapping(string[] sloupce, string[] nadpisy)
        {
            mapovaneSloupce = sloupce;
            mapovaneNadpisy = nadpisy;
            UplatniMapovani();
        }

        /// <summary>
        /// Sloupce vzniknou až při navázání dat (u nezobrazeného seznamu později), proto se mapování uplatní i potom.
        /// </summary>
        private void UplatniMapovani()
        {
            if (mapovaneSloupce == null)
                return;
            string[] sloupce = mapovaneSloupce, nadpisy = mapovaneNadpisy;
            // Every column is hidden first, so any column not named in the mapping stays hidden.
            foreach (DataGridViewColumn c in grid.Columns)
                c.Visible = false;
            for (int i = 0; i < sloupce.Length; i++)
            {
                // Names that are not found are skipped but still use up their position i.
                DataGridViewColumn c = Sloupec(sloupce[i]);
                if (c == null)
                    continue;
                c.Visible = true;
                // DisplayIndex follows the position in the array, clamped to the last valid index.
                // For example, mapping {"Kod","Nazev"} puts Kod at 0 and Nazev at 1, whatever the
                // table order.
                c.DisplayIndex = Math.Min(i, grid.Columns.Count - 1);
                // A missing or shorter header array keeps the generated header text for the
                // remaining columns.
                if (nadpisy != null && i < nadpisy.Length)
                    c.HeaderText = nadpisy[i];
            }
        }

        public void SetSortOrder(string[] sloupce, ColumnSortOrder[] smery)
        {
            List<string> casti = new List<string>();
            for (int i = 0; i < sloupce.Length; i++)
            {
                // A missing direction defaults to Ascending, and None drops the column. For
                // example, {"Nazev","Datum","Kod"} with {Ascending, Descending} gives "Nazev,Datum
                // DESC,Kod".
                ColumnSortOrder smer = smery != null && i < smery.Length ? smery[i] : ColumnSortOrder.Ascending;
                if (smer != ColumnSortOrder.None)
                    casti.Add(sloupce[i] + (smer == ColumnSortOrder.Descending ? " DESC" : ""));
            }
            razeni = string.Join(",", casti.ToArray());
            // The string is stored so that a later bind or Grupovani can rebuild the sort; it is
            // applied now only if a DataView is bound.
            ObnovRazeni();
        }

        public string GetSort()
        {
            DataView dv = grid.DataSource as DataView;
            // While a view is bound, its actual Sort is returned, which includes grouping columns.
            return dv == null ? razeni : dv.Sort;
        }

        public void Grupovani(string[] sloupce)
        {
            skupiny = sloupce ?? new string[0];
            ObnovRazeni();
        }

        public void ZrusZebru()
        {
            zebra = false;
            grid.Invalidate();
        }

        public void NastavViditelnostSumBaru(bool viditelny)
        {
        }

        public void UpravSloupce()
        {
            // One-off sizing to the cells currently on screen; rows scrolled out of view and later
            // data changes do not affect widths.
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public void SetColumnWidth(string sloupec, int sirka)
        {
            DataGridViewColumn c = Sloupec(sloupec);
            if (c != null)
                c.Width = sirka;
        }

        public void BeginUpdate()
        {
            // Must be paired with EndUpdate, which resumes layout and repaints the grid.
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
            grid.Invalidate();
        }

        /// <summary>
        /// Vybrané řádky jako tabulka se sloupci seznamu (null, když není vybráno nic).
        /// </summary>
        public DataTable GetSelectedRows()
        {
            if (tabulka == null || grid.SelectedRows.Count == 0)
                return null;
            // Clone copies all columns of the table, including those hidden by the mapping, but no
            // rows; ImportRow then copies each selected row.
            DataTable vybrane = tabulka.Clone();
            foreach (DataGridViewRow r in grid.SelectedRows)
            {
                DataRowView drv = r.DataBoundItem as DataRowView;
                if (drv != null)
                    vybrane.ImportRow(drv.Row);
            }
            // Returns null rather than an empty table when no selected row was backed by a data
            // row.
            return vybrane.Rows.Count == 0 ? null : vybrane;
        }

        /// <summary>
        /// Vybere řádky, jejichž hodnota ve sloupci je mezi hodnotami (u seznamu s jedním výběrem první z nich).
        /// </summary>
        public void SelectRows(string sloupec, string[] hodnoty)
        {
            // Selection is cleared before the checks, so an unknown column or null values still
            // leave nothing selected.
            grid.ClearSelection();
            if (tabulka == null || hodnoty == null || !tabulka.Columns.Contains(sloupec))
                return;
            List<string> hledane = new List<string>(hodnoty);
            foreach (DataGridViewRow r in grid.Rows)
            {
                DataRowView drv = r.DataBoundItem as DataRowView;
                // Cells are compared by ToString, exactly and case-sensitively. A DBNull cell
                // gives "", so an empty string in hodnoty matches empty values, and numbers or
                // dates must match their current-culture text.
                if (drv != null && hledane.Contains(drv.Row[sloupec].ToString()))
                {
                    r.Selected = true;
                    // In single-select mode only the first match in display order is selected.
                    if (!grid.MultiSelect)
                        break;
                }
            }
        }

        /// <summary>
        /// Vybere řádky podle jejich pořadí v seznamu; čísla mimo seznam (např. -1) se přeskočí, takže
        /// new int[] { -1 } výběr jen zruší.
        /// </summary>
        public void SelectRows(int[] radky)
        {
            grid.ClearSelection();
            if (radky == null)
                return;
            foreach (int i in radky)
            {
                if (i >= 0 && i < grid.Rows.Count)
                {
                    grid.Rows[i].Selected = true;
                    if (!grid.MultiSelect)
                        break;
                }
            }
        }

        public void SelectAll()
        {
            grid.SelectAll();
        }

        public void ClearSelection()
        {
            grid.ClearSelection();
        }

        /// <summary>
        /// Výběr řádků se změnil.
        /// </summary>
        public event EventHandler SelectionChanged
        {
            // Handlers are attached to the inner grid, so the sender they receive is the
            // DataGridView, not this control.
            add { grid.SelectionChanged += value; }
            remove { grid.SelectionChanged -= value; }
        }

        public void ShowSelectedRow()
        {
            if (grid.CurrentRow != null)
                grid.FirstDisplayedScrollingRowIndex = grid.CurrentRow.Index;
        }

        private void ObnovRazeni()
        {
            DataView dv = grid.DataSource as DataView;
            // With no DataView bound, the sort is only kept, and SetDataTable applies it later.
            if (dv != null)
                dv.Sort = VratRazeni();
        }

        private string VratRazeni()
        {
            List<string> casti = new List<string>();
            // Grouping columns missing from the table are skipped, so DataView.Sort never gets an
            // unknown name. For example, skupiny {"Stredisko"} with razeni "Datum DESC" gives
            // "Stredisko,Datum DESC".
            foreach (string s in skupiny)
                if (tabulka != null && tabulka.Columns.Contains(s))
                    casti.Add(s);
            if (razeni.Length > 0)
                casti.Add(razeni);
            return string.Join(",", casti.ToArray());
        }

        private DataGridViewColumn Sloupec(string nazev)
        {
            foreach (DataGridViewColumn c in grid.Columns)
                if (string.Equals(c.DataPropertyName, nazev, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, nazev, StringComparison.OrdinalIgnoreCase))
                    return c;
            return null;
        }

        private int PrvniViditelnySloupec()
        {
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Visible)
                    return c.Index;
            // Falls back to column 0 when every column is hidden.
            return 0;
        }

        /// <summary>
        /// Barva řádku: první styl, jehož podmínku řádek splní; jinak zebra.
        /// </summary>
        public Color? VratBarvuRadku(DataRow radek, int index)
        {
            // Styles are checked in array order and the first match wins, so earlier styles take
            // precedence. Styles naming a column the table lacks are ignored.
            foreach (AvisGridStyle s in colorStyles)
                if (radek.Table.Columns.Contains(s.ColumnName) && s.Splnuje(radek[s.ColumnName]))
                    return s.Barva;
            // Zebra uses the grid row index, so stripes follow the displayed order: rows 1, 3, …
            // get the tint, and null keeps the default background.
            if (zebra && index % 2 == 1)
                return Color.FromArgb(245, 245, 250);
            return null;
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The header row has index -1 and has no data row.
            if (e.RowIndex < 0)
                return;
            DataRowView drv = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv == null)
                return;
            // This is called for every cell with the row's data, so all cells of a row get the
            // same colour.
            Color? barva = VratBarvuRadku(drv.Row, e.RowIndex);
            if (barva.HasValue)
                e.CellStyle.BackColor = barva.Value;
        }
        #endregion
    }
}
