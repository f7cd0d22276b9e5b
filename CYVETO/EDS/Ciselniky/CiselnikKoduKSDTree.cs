namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů KSD, stromový výběr.
    /// </summary>
    public class CiselnikKoduKSDTree : CiselnikEDSFormular
    {
        public CiselnikKoduKSDTree()
            : base("_eKodySKP", "kod", "popis")
        {
        }
    }
}
