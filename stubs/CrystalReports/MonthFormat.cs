// Stand-in for Crystal Reports (CrystalDecisions.Shared.MonthFormat), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum MonthFormat
    {
        LeadingZeroNumericMonth
    }
}
