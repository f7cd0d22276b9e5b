// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.DatabaseFieldDefinition), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A field of a report's data table (its name and value type are those of FieldDefinition).</summary>
    public class DatabaseFieldDefinition : FieldDefinition
    {
        public string TableName { get; set; }
    }
}
