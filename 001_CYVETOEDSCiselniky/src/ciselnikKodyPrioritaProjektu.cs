namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů priority projektu.
    /// </summary>
    public class ciselnikKodyPrioritaProjektu : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
