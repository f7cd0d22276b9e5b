// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.Section), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
        private readonly ReportObjects reportObjects = new ReportObjects();
        public string Name { get; set; }
        public ReportObjects ReportObjects { get { return reportObjects; } }
    }
}
