/*
 * Wraps a read-only grid that fills the control and passes selection, grouping, column-mapping and
 * selection-reading calls straight through to it. Data goes from the data source's LoadTable into
 * the grid's SetDataTable. Grid selection changes reach subscribers as a count of selected rows.
 * This class only stores the filter flags, check-box columns, double-click item, load key and
 * synchronization object and never reads them itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Seznam agendy nad AvROGrid (AvROGrid1): data načte Requery (a znovu RefreshDataset) ze zdroje
    /// ObjektProLoad, sloupce dává ColumnMapping. SelectionChange hlásí počet vybraných řádků.
    /// Tento seznam nemá záložku filtru (FilterEnabled, FilterTabPageVisible jen pamatuje).
    /// </summary>
    public partial class AvSeznamSCudly : UserControl
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so the AvROGrid1 property always
        /// returns the same grid that holds the data.
        /// </summary>
        private readonly AvROGrid avROGrid1;
        private IDataSource objektProLoad;
        /// <summary>
        /// Both filter flags default to true and are only stored here, so setting them changes
        /// nothing in this control.
        /// </summary>
        private bool filterEnabled = true;
        private bool filterTabPageVisible = true;
        private string[] checkBoxColumns;
        private AvSeznamMenu.Item itemForDoubleClick;
        private string loadKeyValue;
        private AvISynchronize objektProSynchronizaci;

        public event EventHandlerAA SelectionChange;

        public AvSeznamSCudly()
        {
            avROGrid1 = new AvROGrid();
            avROGrid1.Dock = DockStyle.Fill;
            // The handler is attached only in the parameterless constructor, which the container
            // constructor also runs, so it is attached exactly once.
            avROGrid1.SelectionChanged += new EventHandler(avROGrid1_SelectionChanged);
            Controls.Add(avROGrid1);
        }

        public AvSeznamSCudly(IContainer container)
            : this()
        {
            // A null container just skips the registration; the grid is already set up by the
            // chained constructor.
            if (container != null)
                container.Add(this);
        }

        public AvROGrid AvROGrid1
        {
            get { return avROGrid1; }
        }

        public IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            set { objektProLoad = value; }
        }

        public bool IsMultiSelect
        {
            get { return avROGrid1.IsMultiSelect; }
            set { avROGrid1.IsMultiSelect = value; }
        }

        public bool GroupingEnabled
        {
            get { return avROGrid1.GroupingEnabled; }
            set { avROGrid1.GroupingEnabled = value; }
        }

        public bool FilterEnabled
        {
            get { return filterEnabled; }
            set { filterEnabled = value; }
        }

        public bool FilterTabPageVisible
        {
            get { return filterTabPageVisible; }
            set { filterTabPageVisible = value; }
        }

        public string[] CheckBoxColumns
        {
            get { return checkBoxColumns; }
            set { checkBoxColumns = value; }
        }

        public AvSeznamMenu.Item ItemForDoubleClick
        {
            get { return itemForDoubleClick; }
            set { itemForDoubleClick = value; }
        }

        public string LoadKeyValue
        {
            get { return loadKeyValue; }
            set { loadKeyValue = value; }
        }

        public AvISynchronize ObjektProSynchronizaci
        {
            get { return objektProSynchronizaci; }
            set { objektProSynchronizaci = value; }
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            avROGrid1.ColumnMapping(dataSetNames, publicNames);
        }

        /// <summary>
        /// Načte data ze zdroje; bez zdroje seznam zůstane, jak je.
        /// </summary>
        public void Requery()
        {
            if (objektProLoad != null)
                avROGrid1.SetDataTable(objektProLoad.LoadTable());
        }

        public void RefreshDataset()
        {
            // It does the same as Requery: nothing is saved first, so whatever was selected before
            // the reload is not restored.
            Requery();
        }

        public void ClearSelection()
        {
            avROGrid1.ClearSelection();
        }

        public DataTable GetSelectedRows()
        {
            return avROGrid1.GetSelectedRows();
        }

        private void avROGrid1_SelectionChanged(object sender, EventArgs e)
        {
            // With no subscribers, the selected rows are never fetched.
            if (SelectionChange != null)
            {
                DataTable vybrane = avROGrid1.GetSelectedRows();
                // A null result counts as zero; with three rows selected, subscribers receive 3.
                SelectionChange(vybrane == null ? 0 : vybrane.Rows.Count);
            }
        }
    }
}
