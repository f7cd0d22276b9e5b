namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů účelu.
    /// </summary>
    public class CiselnikKodyUcel : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
