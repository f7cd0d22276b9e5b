// Stand-in for Crystal Reports (CrystalDecisions.Shared.DayFormat), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum DayFormat
    {
        LeadingZeroNumericDay
    }
}
