// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ObjectFormat), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class ObjectFormat
    {
        public bool EnableSuppress { get; set; }
        public CrystalDecisions.Shared.Alignment HorizontalAlignment { get; set; }
    }
}
