namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů funkce státu první úrovně (dotační titul).
    /// </summary>
    public class CiselnikKodyFunkceStatu1U : CiselnikEDSFormular
    {
        public CiselnikKodyFunkceStatu1U()
            : base("_eKodyFunkceStatu1U", "kod", "popis")
        {
        }
    }
}
