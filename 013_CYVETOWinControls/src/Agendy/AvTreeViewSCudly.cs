using System.Data;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Seznam ve tvaru stromu (AvTreeView) s obrázky uzlů. Requery načte data ze zdroje ObjektProLoad a sestaví
    /// strom podle sloupců IDIdentifier (id, výchozí "id"), IDParentIdentifier (rodič) a IDText (text uzlu).
    /// Obrázky jsou cesty ikon v sestavě Images (např. "\Images\EDS\EDS_Kolecko.ico"); první je Picture, další
    /// přidává AddImage, index obrázku je pořadí přidání.
    /// </summary>
    public class AvTreeViewSCudly : UserControl
    {
        private readonly AvTreeView treeView;
        private readonly ImageList obrazky = new ImageList();
        private string picture;
        private IDataSource objektProLoad;
        private string idIdentifier = "id";
        private string idParentIdentifier;
        private string idText;

        public AvTreeViewSCudly()
        {
            treeView = new AvTreeView();
            treeView.Dock = DockStyle.Fill;
            treeView.ImageList = obrazky;
            Controls.Add(treeView);
        }

        public AvTreeView TreeView
        {
            get { return treeView; }
        }

        public IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            set { objektProLoad = value; }
        }

        public string IDIdentifier
        {
            set { idIdentifier = value; }
        }

        public string IDParentIdentifier
        {
            set { idParentIdentifier = value; }
        }

        public string IDText
        {
            set { idText = value; }
        }

        public string ImageIndexField
        {
            set { treeView.ImageIndexField = value; }
        }

        public string SelectedImageIndexField
        {
            set { treeView.SelectedImageIndexField = value; }
        }

        /// <summary>
        /// Obrázek s indexem 0 (výchozí obrázek uzlů); null obrázky vyprázdní.
        /// </summary>
        public string Picture
        {
            get { return picture; }
            set
            {
                picture = value;
                obrazky.Images.Clear();
                if (value != null)
                    obrazky.Images.Add(IcoManager.LoadIconFromResource("Images", value));
            }
        }

        public void AddImage(string obrazek)
        {
            obrazky.Images.Add(IcoManager.LoadIconFromResource("Images", obrazek));
        }

        public DataRow CurrentDataRow
        {
            get { return treeView.CurrentDataRow; }
        }

        /// <summary>
        /// Načte data ze zdroje a sestaví strom; bez zdroje zůstane, jak je.
        /// </summary>
        public void Requery()
        {
            if (objektProLoad == null)
                return;
            treeView.SetDataTable(objektProLoad.LoadTable(), idIdentifier, idParentIdentifier, idText);
            treeView.RequeryFromDataSet();
        }

        /// <summary>
        /// Načte data znovu a ponechá vybraný uzel (podle id), pokud ve stromu zůstal.
        /// </summary>
        public void RefreshDataset()
        {
            DataRow vybrany = CurrentDataRow;
            string id = vybrany == null ? null : vybrany[idIdentifier].ToString();
            Requery();
            SelectRow(id);
        }

        /// <summary>
        /// Vybere uzel řádku s daným id; null (nebo neznámé id) výběr zruší.
        /// </summary>
        public void SelectRow(string id)
        {
            treeView.SelectedNode = treeView.FindNode(id);
        }
    }
}
