// Stand-in for Crystal Reports (CrystalDecisions.Shared.Alignment), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum Alignment
    {
        LeftAlign, HorizontalCenterAlign, RightAlign
    }
}
