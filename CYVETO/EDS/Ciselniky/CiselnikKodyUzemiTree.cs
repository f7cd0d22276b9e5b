namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů území (okres), stromový výběr.
    /// </summary>
    public class CiselnikKodyUzemiTree : CiselnikEDSFormular
    {
        public CiselnikKodyUzemiTree()
            : base("_eKodyUzemi", "kod", "popis")
        {
        }
    }
}
