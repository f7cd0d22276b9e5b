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
        /// <summary>Sloupce s rodičem uzlu, textem uzlu a indexy obrázků (nastavuje je agenda před prvním načtením).</summary>
        string IDParentIdentifier { set; }
        string IDText { set; }
        string ImageIndexField { set; }
        string SelectedImageIndexField { set; }
        /// <summary>Řazení podle sloupce: true vzestupně.</summary>
        System.Collections.Generic.Dictionary<string, bool> Sorting { get; }
        /// <summary>Načte data znovu ve vlákně.</summary>
        void RequeryVeVlakne();
    }
}
