using System.Data;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Seznam ve tvaru stromu (AvTreeView) s obrázky uzlů. Obrázky jsou cesty ikon v sestavě Images
    /// (např. "\Images\EDS\EDS_Kolecko.ico"); první je Picture, další přidává AddImage, index obrázku je
    /// pořadí přidání.
    /// </summary>
    public class AvTreeViewSCudly : UserControl
    {
        private readonly AvTreeView treeView;
        private readonly ImageList obrazky = new ImageList();
        private string picture;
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
        /// Vybere uzel řádku s daným id; null (nebo neznámé id) výběr zruší.
        /// </summary>
        public void SelectRow(string id)
        {
            treeView.SelectedNode = treeView.FindNode(id);
        }
    }
}
