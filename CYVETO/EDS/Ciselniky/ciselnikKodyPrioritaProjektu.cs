namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů priority projektu.
    /// </summary>
    public class ciselnikKodyPrioritaProjektu : CiselnikEDSFormular
    {
        public ciselnikKodyPrioritaProjektu()
            : base("_eKodyPrioritaProjektu", "kod", "popis")
        {
        }
    }
}
