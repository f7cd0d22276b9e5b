// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.FieldFormat), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class FieldFormat
    {
        private readonly NumericFieldFormat numericFormat = new NumericFieldFormat();
        private readonly DateFieldFormat dateFormat = new DateFieldFormat();
        public NumericFieldFormat NumericFormat { get { return numericFormat; } }
        public DateFieldFormat DateFormat { get { return dateFormat; } }
    }
}
