namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Rozbalovací seznam kódů: položky (kód, text) seznamu NazevSeznamu ze zdroje Zdroj (SQL objekt, např.
    /// "cDOUcastnikIdentifikaceOsob", nebo "DropDown" pro obecné seznamy jako "SeznamAnoNe"). Dává se
    /// polím s výběrem kódu (DDItems) a filtru jako typ sloupce.
    /// </summary>
    public class DropDownSeznam
    {
        private readonly string zdroj;
        private readonly string nazevSeznamu;

        public DropDownSeznam(string zdroj, string nazevSeznamu)
        {
            this.zdroj = zdroj;
            this.nazevSeznamu = nazevSeznamu;
        }

        public string Zdroj
        {
            get { return zdroj; }
        }

        public string NazevSeznamu
        {
            get { return nazevSeznamu; }
        }
    }
}
