namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník měn.
    /// </summary>
    public class CiselnikMena : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
