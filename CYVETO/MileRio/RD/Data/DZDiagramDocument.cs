namespace CYVETO.MileRio.RD.Data
{
    using System.Xml.Serialization;
    using CYVETO.CYVETODiagramFramework;
    using CYVETO.XAMLControls.Reports.Controls;

    /// <summary>
    /// Diagram DataShapu
    /// </summary>
    [XmlInclude(typeof(DataShapeTableJoin))]
    public class DZDiagramDocument : DiagramDocumentBaseProc
    {
    }
}
