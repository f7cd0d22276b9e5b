using System.Collections.Generic;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Hlavní (zdrojová) tabulka diagramu, ke které se připojují další tabulky.
    /// </summary>
    public interface IDiagramProcObject : IDiagramBaseObject
    {
        IList<IDiagramJoinObject> JoinedTables { get; set; }
    }
}
