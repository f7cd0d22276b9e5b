// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.DatabaseFieldDefinitions), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class DatabaseFieldDefinitions : System.Collections.Generic.List<DatabaseFieldDefinition>
    {
    }
}
