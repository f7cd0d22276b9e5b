namespace CYVETO.MileRio.RD.Data
{
    /// <summary>
    /// Data diagramu datového zdroje
    /// </summary>
    public interface IRDDatovyZdrojDiagram
    {
        string DiagramData { get; set; }

        string ProcData { get; set; }

        /// <summary>
        /// String here, while IJoinObjectBusiness holds CRDDatovyZdrojId as a Guid.
        /// </summary>
        string CRDDatovyZdrojId { get; set; }

    }
}
