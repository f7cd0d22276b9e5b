// Stand-in for Crystal Reports (CrystalDecisions.Shared.PaperSize), which is not served here.
namespace CrystalDecisions.Shared
{
    public enum PaperSize
    {
        PaperA4, PaperA3, PaperA5, PaperLetter
    }
}
