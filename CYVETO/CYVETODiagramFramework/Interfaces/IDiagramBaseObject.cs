using System;
using System.ComponentModel;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Objekt diagramu (tabulka, spojení, sloupec): jméno a popisy zobrazené v návrháři, identifikace a pořadí,
    /// nadřazený objekt v diagramu; změny hlásí přes PropertyChanged.
    /// </summary>
    public interface IDiagramBaseObject : INotifyPropertyChanged
    {
        IDiagramBaseObject DesignParent { get; set; }
        string DesignerCaption { get; }
        string Name { get; set; }
        Guid UID { get; set; }
        int Order { get; set; }
        string Description { get; set; }
        string FullDescription { get; set; }
        string InternalDescription { get; set; }
    }
}
