namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů KSD, stromový výběr.
    /// </summary>
    public class CiselnikKoduKSDTree : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
