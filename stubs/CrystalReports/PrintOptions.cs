// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.PrintOptions), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public CrystalDecisions.Shared.PaperOrientation PaperOrientation { get; set; }
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }
    }
}
