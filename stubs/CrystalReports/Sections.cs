// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.Sections), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class Sections : System.Collections.Generic.List<Section>
    {
    }
}
