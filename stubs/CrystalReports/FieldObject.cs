// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.FieldObject), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A report object that shows a field, with its number/date format and colour.</summary>
    public class FieldObject : ReportObject
    {
        private readonly FieldFormat fieldFormat = new FieldFormat();
        private readonly FieldDefinition dataSource = new FieldDefinition();
        public FieldFormat FieldFormat { get { return fieldFormat; } }
        public FieldDefinition DataSource { get { return dataSource; } }
        public System.Drawing.Color Color { get; set; }
    }
}
