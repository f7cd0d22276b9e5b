namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů území (okres), stromový výběr.
    /// </summary>
    public class CiselnikKodyUzemiTree : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
