namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů bank. Key je kód banky (kodBanky), ne id řádku: účastník projektu ukládá kód
    /// banky (sloupec kodBanky).
    /// </summary>
    public class ciselnikKodyBanky : CiselnikEDSFormular
    {
        public ciselnikKodyBanky()
            : base("_eKodyBanky", "kodBanky", "nazev")
        {
            this.KeyField = "kodBanky";
        }
    }
}
