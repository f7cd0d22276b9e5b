// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.Database), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>The data tables a report reads.</summary>
    public class Database
    {
        private readonly Tables tables = new Tables();
        public Tables Tables { get { return tables; } }
    }
}
