namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník států.
    /// </summary>
    public class CiselnikStat : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
