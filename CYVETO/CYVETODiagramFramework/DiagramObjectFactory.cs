using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Vytváří objekty diagramu daného návrháře (připojené tabulky, vypočítávané sloupce) a nese úroveň
    /// zkušenosti uživatele, podle které návrhář ukazuje vlastnosti.
    /// </summary>
    public abstract class DiagramObjectFactory
    {
        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel { get; set; }

        public abstract IDiagramJoinObject CreateJoinTable();

        public abstract IDiagramCustomDataProperty CreateCustomCollumn();
    }
}
