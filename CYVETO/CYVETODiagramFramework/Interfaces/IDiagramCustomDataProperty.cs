using System.ComponentModel;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Sloupec výběru diagramu pod svým aliasem; vypočítávané sloupce datového zdroje se drží jako tyto.
    /// </summary>
    public interface IDiagramCustomDataProperty : INotifyPropertyChanged
    {
        string ColumnAlias { get; set; }
    }
}
