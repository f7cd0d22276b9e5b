namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů harmonogramu.
    /// </summary>
    public class CiselnikKodyHarmonogram : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
