// Stand-in for Crystal Reports (CrystalDecisions.Shared.YearFormat), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum YearFormat
    {
        LongYear
    }
}
