namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů právní formy účastníka projektu.
    /// </summary>
    public class CiselnikKodyPravniForma : CiselnikEDSFormular
    {
        public CiselnikKodyPravniForma()
            : base("_eKodyPravniForma", "kod", "popis")
        {
        }
    }
}
