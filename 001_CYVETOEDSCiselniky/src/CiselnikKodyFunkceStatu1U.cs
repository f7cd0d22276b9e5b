namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů funkce státu první úrovně (dotační titul).
    /// </summary>
    public class CiselnikKodyFunkceStatu1U : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
