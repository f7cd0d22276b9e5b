namespace CYVETO.MileRio.Interfaces.Reports
{
    /// <summary>
    /// Prvek s pořadím v diagramu datového zdroje (sloupce řazené podle Order).
    /// </summary>
    public interface IDiagramOrder
    {
        int Order { get; set; }
    }
}
