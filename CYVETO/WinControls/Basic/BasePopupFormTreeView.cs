/*
 * Provides the tree-based variant of the code-list popup, showing ObjektCiselnik's rows as a
 * hierarchy in an AvTreeViewSCudly. SestavForm creates and configures the tree and calls
 * sestavStrom, which builds a separate table of the rows to show, adds missing ancestors when a
 * row filter is used, binds the table and reselects the current key. A user selection raises
 * AfterSelect, and muzuZavritCiselnik closes the popup when the row allows selection. The flag
 * tvRowChangeVolanoInterne stops the selections made in SetKey and ShowMe from closing it.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using System.Data;
using CYVETO.MileRio.Security;
using System.Management;
using CYVETO.WinControls.Agendy;
using System.Linq;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Pomocná třída, která nahrazuje původní třídu FormForCis.
    /// Tato třída nahrazuje funkcionalitu původního ovladače FormForCis, u kterého bylo nutné vyvolávat metodu VytvorGUI() v konstruktoru.
    /// Implementace virtuální metody SestavForm je povinná, v této metodě se vykonává vytvoření ovladače, který je použit jako držák TreeView.
    /// </summary>
    public class BasePopupFormTreeView : BasePopupForm
    {
        private AvTreeViewSCudly avTreeViewSCudly;
        /// <summary>
        /// True while the selection is being changed from code, so AfterSelect does not close the
        /// popup.
        /// </summary>
        private bool tvRowChangeVolanoInterne = false;
        
        public BasePopupFormTreeView()
            : base()
        {
            btnFilter.Visible = false;
            btnUnFilter.Visible = false;
            btnCustCol.Visible = false;
        }

        /// <summary>
        /// Selects the node for key with the guard flag set; the finally block clears the flag even
        /// if SelectRow throws.
        /// </summary>
        public override void SetKey(string key)
        {
            try
            {
                tvRowChangeVolanoInterne = true; // zamezeni vyskoceni z formulare
                avTreeViewSCudly.SelectRow(key);
            }
            finally
            {
                tvRowChangeVolanoInterne = false;
            }
        }
        
        /// <summary>
        /// Creates the tree, configures it from treeviewParams and builds it once from the current
        /// data, without reloading.
        /// </summary>
        public override void SestavForm()
        {
            // rozsirujeme ovladac o to, co bylo pouzito na formulari
            avTreeViewSCudly = new AvTreeViewSCudly();
            avTreeViewSCudly.Dock = DockStyle.Fill;
            avTreeViewSCudly.Name = "avTreeViewSCudly";
            avTreeViewSCudly.TabIndex = 0;
            hlavniPanel.Controls.Add(avTreeViewSCudly);

            // priprav komponentu

            // data
            avTreeViewSCudly.IDParentIdentifier = ObjektCiselnik.treeviewParams.Column_parent_id;
            avTreeViewSCudly.IDText = ObjektCiselnik.treeviewParams.Column_text;

            // obrazek
            avTreeViewSCudly.Picture = null;
            // The first picture becomes Picture and each further one is added with AddImage, in
            // the order given.
            if (ObjektCiselnik.treeviewParams.Pictures != null && ObjektCiselnik.treeviewParams.Pictures.Length > 0)
            {
                foreach (string obrazek in ObjektCiselnik.treeviewParams.Pictures)
                {
                    if (avTreeViewSCudly.Picture == null)
                        avTreeViewSCudly.Picture = obrazek;
                    else
                        avTreeViewSCudly.AddImage(obrazek);
                }
            }

            avTreeViewSCudly.ImageIndexField = ObjektCiselnik.treeviewParams.Column_imageIndexField;
            avTreeViewSCudly.SelectedImageIndexField = ObjektCiselnik.treeviewParams.Column_selectedImageIndexField;
            avTreeViewSCudly.TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            sestavStrom(false);
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            muzuZavritCiselnik();
        }

        /// <summary>
        /// Closes the popup after a user selection. If treeviewParams names an isSelectAllowed
        /// column that exists in the selected row's table, that value, converted through its text
        /// to bool, decides; when no such column is named or found, the popup closes.
        /// </summary>
        private void muzuZavritCiselnik()
        {
            if (!tvRowChangeVolanoInterne)
            {
                bool bUzavritCiselnik = true;
                if (!string.IsNullOrEmpty(ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
                    if (avTreeViewSCudly.CurrentDataRow.Table.Columns.Contains(ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
                        bUzavritCiselnik = Convert.ToBoolean(avTreeViewSCudly.CurrentDataRow[ObjektCiselnik.treeviewParams.Column_isSelectAllowed].ToString());

                if ((bUzavritCiselnik))
                    zavriCiselnik(true);
            }
        }

        protected override void refreshData()
        {
            sestavStrom(true);
        }

        /// <summary>
        /// Builds the tree's table. With refreshData, the key is taken from the current selection
        /// before the data is reloaded, so the same node can be reselected afterwards; otherwise
        /// ObjektCiselnik.Key is used.
        /// </summary>
        private void sestavStrom(bool refreshData)
        {
            // pokud je true - refreshuj data
            string krij = ObjektCiselnik.Key;
            if (refreshData)
            {
                krij = getKey();
                if (!ObjektCiselnik.OnRefreshButtonClick())
                    ObjektCiselnik.RefreshDataSet();
            }

            // With UseRowFilter, a selectability column is required: its name defaults to
            // "isSelectAllowed", and it is added as bool when the source table lacks it.
            if (ObjektCiselnik.treeviewParams.UseRowFilter)
            {
                if (string.IsNullOrEmpty(ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
                    ObjektCiselnik.treeviewParams.Column_isSelectAllowed = "isSelectAllowed";
                if (!ObjektCiselnik.CurrentDataView.Table.Columns.Contains(ObjektCiselnik.treeviewParams.Column_isSelectAllowed))
                    ObjektCiselnik.CurrentDataView.Table.Columns.Add(ObjektCiselnik.treeviewParams.Column_isSelectAllowed, typeof(bool));
            }

            // The tree gets its own empty table with the source's structure, and only the chosen
            // rows are imported into it.
            DataTable dtTreeDataTable = ObjektCiselnik.CurrentDataView.Table.Clone();

            DataView dwView = new DataView(ObjektCiselnik.CurrentDataView.Table);
            if (ObjektCiselnik.treeviewParams.UseRowFilter)
                dwView.RowFilter = ObjektCiselnik.CurrentDataView.RowFilter;
            else
                dwView.RowFilter = null;

            foreach (DataRowView drvView in dwView)
            {
                // Rows with a null bool selectability value are set to true on the source row
                // before import, so the imported copy is selectable.
                if (!string.IsNullOrEmpty(ObjektCiselnik.treeviewParams.Column_isSelectAllowed) && dtTreeDataTable.Columns.Contains(ObjektCiselnik.treeviewParams.Column_isSelectAllowed) && drvView.Row[ObjektCiselnik.treeviewParams.Column_isSelectAllowed] == DBNull.Value && dtTreeDataTable.Columns[ObjektCiselnik.treeviewParams.Column_isSelectAllowed].DataType == typeof(bool))
                    drvView.Row[ObjektCiselnik.treeviewParams.Column_isSelectAllowed] = true;

                dtTreeDataTable.ImportRow(drvView.Row);
            }

            // Filtered rows may lack their ancestors. Each pass looks for rows whose parent id is
            // not yet in the tree table, finds that parent in the whole source table through
            // dwView sorted by Column_id, marks it as not selectable and imports it; passes repeat
            // until one adds nothing. For example, if only leaf C matches and its parent B has
            // parent A, the first pass adds B, the second adds A and the third ends the loop.
            if (ObjektCiselnik.treeviewParams.UseRowFilter && dtTreeDataTable.Rows.Count > 0)
            {
                dwView.RowFilter = null;
                dwView.Sort = ObjektCiselnik.treeviewParams.Column_id;
                DataView dwViewNewData = new DataView(dtTreeDataTable);
                DataView dvRowsCTempView = new DataView(dtTreeDataTable);
                dvRowsCTempView.Sort = ObjektCiselnik.treeviewParams.Column_id;
                DataRowView[] drvParents = null;

                bool isErrMessageShow = false;
                bool nextRecord = true;
                while (nextRecord)
                {
                    nextRecord = false;
                    foreach (DataRowView drvView in dwViewNewData)
                    {
                        if (drvView[ObjektCiselnik.treeviewParams.Column_parent_id] != DBNull.Value)
                        {
                            if (dvRowsCTempView.Find(drvView[ObjektCiselnik.treeviewParams.Column_parent_id]) == -1)
                            {
                                drvParents = dwView.FindRows(drvView[ObjektCiselnik.treeviewParams.Column_parent_id]);
                                if (drvParents != null && drvParents.Length > 0)
                                {
                                    // A selectability column that is not bool cannot take false;
                                    // the user is told once per build, and the parent is imported
                                    // without that change.
                                    if (dtTreeDataTable.Columns[ObjektCiselnik.treeviewParams.Column_isSelectAllowed].DataType == typeof(bool))
                                        drvParents[0].Row[ObjektCiselnik.treeviewParams.Column_isSelectAllowed] = false;
                                    else
                                    {
                                        if (!isErrMessageShow)
                                        {
                                            AvMessageBox.Show("Sloupec " + ObjektCiselnik.treeviewParams.Column_isSelectAllowed + " [" + dtTreeDataTable.Columns[ObjektCiselnik.treeviewParams.Column_isSelectAllowed].DataType.Name + "] musí být typu bool.");
                                            isErrMessageShow = true;
                                        }
                                    }
                                    dtTreeDataTable.ImportRow(drvParents[0].Row);
                                    nextRecord = true;
                                }
                            }
                        }
                    }
                }
            }

            avTreeViewSCudly.TreeView.SetDataTable(dtTreeDataTable, ObjektCiselnik.treeviewParams.Column_id, ObjektCiselnik.treeviewParams.Column_parent_id, ObjektCiselnik.treeviewParams.Column_text);
            avTreeViewSCudly.TreeView.RequeryFromDataSet();

            // ExpandAllAfterRead expands every node; ExpandSelectedAfterRead alone expands only
            // the subtree of the first root node.
            if (ObjektCiselnik.treeviewParams.ExpandAllAfterRead || ObjektCiselnik.treeviewParams.ExpandSelectedAfterRead)
                if (avTreeViewSCudly.TreeView.GetNodeCount(false) > 0)
                {
                    if (ObjektCiselnik.treeviewParams.ExpandAllAfterRead)
                        avTreeViewSCudly.TreeView.ExpandAll();
                    else
                        avTreeViewSCudly.TreeView.Nodes[0].ExpandAll();
                }

            // Reselects the key under the guard flag, so rebuilding the tree does not close the
            // popup.
            SetKey(krij);
        }

        protected override string predZavrenim()
        {
            return getKey();
        }


        /// <summary>
        /// Returns the Column_id value of the selected node's data row as text, or null when no
        /// node is selected.
        /// </summary>
        private string getKey()
        {
            string krij = null;

            if (avTreeViewSCudly.TreeView.SelectedNode != null)
                krij = avTreeViewSCudly.TreeView.CurrentDataRow[ObjektCiselnik.treeviewParams.Column_id].ToString();

            return krij;
        }
        /// <summary>
        /// Shows the popup with no node selected. Clearing the selection under the guard flag means
        /// that picking the previously chosen node again counts as a real change, which raises
        /// AfterSelect.
        /// </summary>
        public override void ShowMe()
        {
            try
            {
                tvRowChangeVolanoInterne = true;
                base.ShowMe();
                avTreeViewSCudly.SelectRow(null);
                avTreeViewSCudly.TreeView.SelectedNode = null;
            }
            finally
            {
                tvRowChangeVolanoInterne = false;
            }
        }
    }
}
