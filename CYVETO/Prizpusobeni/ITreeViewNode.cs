/*
 * Node contract for a tree: ID is read-write, Text is read-only, and CYVETONodes returns the
 * children as an array, so callers can walk the tree recursively.
 */
namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Interface for TreeViewNode.
    /// </summary>
    public interface ITreeViewNode
    {
        string ID
        {
            get;
            set;
        }

        string Text
        {
            get;
        }

        ITreeViewNode[] CYVETONodes
        {
            get;
        }

        void CYVETOSelect();
        void CYVETOExpand();
        void CYVETOExpandBranch();
        void CYVETOExpandTree();
        void CYVETOCollapse();
        void CYVETOCollapseTree();
        string CYVETOFullPath();
    }
}
