namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů funkce státu (úroveň výdaje), stromový výběr.
    /// </summary>
    public class CiselnikKodyFunkceStatuTree : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
