using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Strom nad tabulkou: každý řádek je uzel (text ze sloupce textu), pod uzel rodiče podle sloupce rodiče;
    /// řádek bez rodiče nebo s rodičem mimo tabulku je kořen. Indexy obrázků uzlu mohou být ve sloupcích
    /// ImageIndexField a SelectedImageIndexField.
    /// </summary>
    public class AvTreeView : TreeView
    {
        private DataTable dataTable;
        private string idColumn;
        private string parentColumn;
        private string textColumn;
        private string imageIndexField;
        private string selectedImageIndexField;
        private bool ignorujChybejiciNody;

        public AvTreeView()
        {
            HideSelection = false;
        }

        public string ImageIndexField
        {
            get { return imageIndexField; }
            set { imageIndexField = value; }
        }

        public string SelectedImageIndexField
        {
            get { return selectedImageIndexField; }
            set { selectedImageIndexField = value; }
        }

        /// <summary>
        /// Řádek, jehož rodič v tabulce není, se vynechá (jinak je kořenem).
        /// </summary>
        public bool IgnorujChybejiciNody
        {
            get { return ignorujChybejiciNody; }
            set { ignorujChybejiciNody = value; }
        }

        public DataTable GetDataTable()
        {
            return dataTable;
        }

        /// <summary>
        /// Zdroj stromu a jeho sloupce; uzly sestaví až RequeryFromDataSet.
        /// </summary>
        public void SetDataTable(DataTable table, string idColumnName, string parentColumnName, string textColumnName)
        {
            dataTable = table;
            idColumn = idColumnName;
            parentColumn = parentColumnName;
            textColumn = textColumnName;
        }

        /// <summary>
        /// Sestaví uzly znovu z tabulky v pořadí jejích řádků.
        /// </summary>
        public void RequeryFromDataSet()
        {
            BeginUpdate();
            try
            {
                Nodes.Clear();
                if (dataTable == null)
                    return;

                Dictionary<string, TreeNode> uzly = new Dictionary<string, TreeNode>();
                List<TreeNode> poradi = new List<TreeNode>();
                foreach (DataRow row in dataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    TreeNode uzel = new TreeNode(row[textColumn].ToString());
                    uzel.Tag = row;
                    if (!string.IsNullOrEmpty(imageIndexField) && row.Table.Columns.Contains(imageIndexField) && row[imageIndexField] != DBNull.Value)
                        uzel.ImageIndex = Convert.ToInt32(row[imageIndexField]);
                    if (!string.IsNullOrEmpty(selectedImageIndexField) && row.Table.Columns.Contains(selectedImageIndexField) && row[selectedImageIndexField] != DBNull.Value)
                        uzel.SelectedImageIndex = Convert.ToInt32(row[selectedImageIndexField]);
                    uzly[row[idColumn].ToString()] = uzel;
                    poradi.Add(uzel);
                }

                foreach (TreeNode uzel in poradi)
                {
                    object rodic = ((DataRow)uzel.Tag)[parentColumn];
                    TreeNode uzelRodice;
                    if (rodic != DBNull.Value && uzly.TryGetValue(rodic.ToString(), out uzelRodice) && uzelRodice != uzel)
                        uzelRodice.Nodes.Add(uzel);
                    else if (rodic == DBNull.Value || !ignorujChybejiciNody)
                        Nodes.Add(uzel);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Řádek vybraného uzlu; null, když není vybrán žádný.
        /// </summary>
        public DataRow CurrentDataRow
        {
            get { return SelectedNode == null ? null : SelectedNode.Tag as DataRow; }
        }

        /// <summary>
        /// Uzel řádku s daným id (sloupec id); null, když takový není.
        /// </summary>
        public TreeNode FindNode(string id)
        {
            if (id == null)
                return null;
            return findNode(Nodes, id);
        }

        private TreeNode findNode(TreeNodeCollection uzly, string id)
        {
            foreach (TreeNode uzel in uzly)
            {
                DataRow row = uzel.Tag as DataRow;
                if (row != null && row[idColumn].ToString() == id)
                    return uzel;
                TreeNode nalezeny = findNode(uzel.Nodes, id);
                if (nalezeny != null)
                    return nalezeny;
            }
            return null;
        }
    }
}
