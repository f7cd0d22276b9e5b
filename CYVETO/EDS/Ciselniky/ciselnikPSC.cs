namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník poštovních směrovacích čísel.
    /// </summary>
    public class ciselnikPSC : CiselnikEDSFormular
    {
        public ciselnikPSC()
            : base("_ePSC", "kod", "popis")
        {
        }
    }
}
