using System.Collections.Generic;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Interface for TreeView.
    /// </summary>
    public interface ITreeView
    {
        /// <summary>
        /// May have no value when no node is selected.
        /// </summary>
        ITreeViewNode CYVETOSelectedNode
        {
            get;
        }

        ITreeViewNode[] CYVETONodes
        {
            get;
        }

        /// <summary>
        /// The lookup is by node ID, the uid string, not by the displayed text.
        /// </summary>
        ITreeViewNode FindNode(string uid);
        void CYVETOExpandAll();
        void CYVETOExpandBranch();
        void CYVETOExpandTree();
        void CYVETOCollapseTree();
        void CYVETOCollapseAll();

        /// <summary>
        /// Ukládá informace o tom, maj-li být všechny neadresáře umístěny před adresáři, a naopak. Jednotlivé záznamy v kolekci slouží jako ID úrovně stromu a hodnota slovníku udává aktivitu pro danou úroveň.
        /// </summary>
        Dictionary<string, bool> Sorting
        { set; get; }
    }
}
