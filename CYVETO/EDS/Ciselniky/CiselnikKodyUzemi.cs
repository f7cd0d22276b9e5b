namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů území (okres), výběr ze seznamu.
    /// </summary>
    public class CiselnikKodyUzemi : CiselnikEDSFormular
    {
        public CiselnikKodyUzemi()
            : base("_eKodyUzemi", "kod", "popis")
        {
        }
    }
}
