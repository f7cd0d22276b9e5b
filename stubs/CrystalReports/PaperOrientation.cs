// Stand-in for Crystal Reports (CrystalDecisions.Shared.PaperOrientation), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum PaperOrientation
    {
        Portrait, Landscape
    }
}
