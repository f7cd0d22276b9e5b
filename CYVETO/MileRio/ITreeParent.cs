namespace CYVETO.MileRio
{
    /// <summary>
    /// descendanty instancí tohoto interface nemohou pro stejný objekt instanci vlastnit smyčku
    /// </summary>
    public interface ITreeParent
    {
        /// <summary>
        /// Following ParentID from any node must never come back to that node; a loop in the tree
        /// is not allowed.
        /// </summary>
        string ParentID { get; }
    }
}
