namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Tree-view variant of the agenda list with the same list and menu contracts.
    /// </summary>
    public interface ITreeViewSeVsemaVlastnostma : CYVETO.WinControls.Interfaces.ISeznamSCudly, CYVETO.WinControls.Interfaces.ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu, CYVETO.Prizpusobeni.ITreeViewProAgendu
    {
        CYVETO.Prizpusobeni.ITreeView CYVETOTreeView { get; }
        void SelectRow(string id);
        void ExpandNode(string nodeID);
    }
}
