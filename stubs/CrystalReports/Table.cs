// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.Table), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A data table of a report: its name, where its data come from (the DataTable name) and its fields.</summary>
    public class Table
    {
        private readonly DatabaseFieldDefinitions fields = new DatabaseFieldDefinitions();
        public string Name { get; set; }
        public string Location { get; set; }
        public DatabaseFieldDefinitions Fields { get { return fields; } }
    }
}
