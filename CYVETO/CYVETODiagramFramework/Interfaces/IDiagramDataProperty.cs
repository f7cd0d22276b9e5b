namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Sloupec tabulky v diagramu datového zdroje.
    /// </summary>
    public interface IDiagramDataProperty : IDiagramCustomDataProperty
    {
        string Name { get; set; }
        string Caption { get; set; }
        string DesignerCaption { get; }
    }
}
