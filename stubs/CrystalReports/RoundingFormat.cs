// Stand-in for Crystal Reports (CrystalDecisions.Shared.RoundingFormat), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum RoundingFormat
    {
        RoundToBillionth
    }
}
