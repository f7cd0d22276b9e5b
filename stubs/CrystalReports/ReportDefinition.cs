// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportDefinition), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        public Sections Sections { get { return sections; } }
    }
}
