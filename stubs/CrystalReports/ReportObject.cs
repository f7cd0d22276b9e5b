// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportObject), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A named object of a section (text, line, field); positions and sizes in twips.</summary>
    public class ReportObject
    {
        private readonly ObjectFormat objectFormat = new ObjectFormat();
        public string Name { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public ObjectFormat ObjectFormat { get { return objectFormat; } }
    }
}
