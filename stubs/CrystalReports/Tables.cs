// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.Tables), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class Tables : System.Collections.Generic.List<Table>
    {
    }
}
