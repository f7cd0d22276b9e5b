namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů bank.
    /// </summary>
    public class ciselnikKodyBanky : CiselnikEDSFormular
    {
        public ciselnikKodyBanky()
            : base("_eKodyBanky", "kodBanky", "nazev")
        {
        }
    }
}
