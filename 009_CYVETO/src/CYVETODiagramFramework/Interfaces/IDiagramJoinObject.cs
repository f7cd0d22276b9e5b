using System.Collections.Generic;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Připojená tabulka diagramu: její SQL jméno, alias ve spojení a všechny její sloupce.
    /// </summary>
    public interface IDiagramJoinObject : IDiagramBaseObject
    {
        string TableName { get; set; }
        string TableAlias { get; set; }
        IEnumerable<IDiagramDataProperty> AllColumns { get; }
    }
}
