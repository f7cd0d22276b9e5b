using System.Collections.Generic;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Dokument diagramu nad jednou procedurou (ProcElement): tvary připojených tabulek (Elements). Ukládá se
    /// jako XML; odvozené dokumenty uvádějí své druhy tvarů přes XmlInclude.
    /// </summary>
    public class DiagramDocumentBaseProc
    {
        List<BaseDataShapeTableJoin> elements = new List<BaseDataShapeTableJoin>();

        [XmlIgnore]
        public IDiagramProcObject ProcElement { get; set; }

        public List<BaseDataShapeTableJoin> Elements
        {
            get { return elements; }
            set { elements = value; }
        }
    }
}
