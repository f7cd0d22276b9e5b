namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů účelu.
    /// </summary>
    public class CiselnikKodyUcel : CiselnikEDSFormular
    {
        public CiselnikKodyUcel()
            : base("_eKodyUcel", "kod", "popis")
        {
        }
    }
}
