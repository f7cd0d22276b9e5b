namespace CYVETO.CYVETODiagramFramework.Primitives
{
    /// <summary>
    /// Druh spojení tabulky v diagramu datového zdroje: inner join nebo left join.
    /// </summary>
    public enum DiagramJoinTypeEnum
    {
        Inner,
        Left
    }
}
