// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.NumericFieldFormat), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class NumericFieldFormat
    {
        public short DecimalPlaces { get; set; }
        public CrystalDecisions.Shared.RoundingFormat RoundingFormat { get; set; }
    }
}
