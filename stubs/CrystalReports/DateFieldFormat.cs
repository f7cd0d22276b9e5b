// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.DateFieldFormat), which is not served here: the plain
// object model of a report definition that ReportUtility prepares; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class DateFieldFormat
    {
        public CrystalDecisions.Shared.DayFormat DayFormat { get; set; }
        public CrystalDecisions.Shared.MonthFormat MonthFormat { get; set; }
        public CrystalDecisions.Shared.YearFormat YearFormat { get; set; }
    }
}
