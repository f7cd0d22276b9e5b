namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník poštovních směrovacích čísel.
    /// </summary>
    public class ciselnikPSC : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
