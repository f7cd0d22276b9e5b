using CYVETO.Prizpusobeni;

namespace CYVETO.MileRio
{
    /// <summary>Makes the grid a grid agenda shows (a WPF or a WinForms grid, chosen by CYVETOAgendaGridGenerator).</summary>
    public interface IAgendaGridFactory
    {
        IDataGridProAgendu CreateAgendaGrid();
        IDataGridProAgendu CreateAgendaGrid(object praAgenda);
    }
}
