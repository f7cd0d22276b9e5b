using System.Collections.Generic;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Připojená tabulka diagramu: její SQL jméno, alias ve spojení, sloupec, přes který je připojena, podmínka
    /// spojení, všechny její sloupce a z nich ty vybrané do výsledku.
    /// </summary>
    public interface IDiagramJoinObject : IDiagramBaseObject
    {
        string TableName { get; set; }
        string TableAlias { get; set; }
        string JoinProperty { get; set; }
        string JoinCondition { get; set; }
        IEnumerable<IDiagramDataProperty> AllColumns { get; }
        ICollection<IDiagramDataProperty> SelectedColumns { get; }
    }
}
