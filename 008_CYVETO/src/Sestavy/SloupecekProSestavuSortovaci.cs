namespace CYVETO.Sestavy
{
    /// <summary>
    /// Sloupec, podle kterého lze obecnou sestavu řadit. Nejmenší verze: drží, co dává konstruktor.
    /// </summary>
    public class SloupecekProSestavuSortovaci
    {
        public readonly string JmenoVDatabazi;
        public readonly string UzivatelskeJmeno;

        public SloupecekProSestavuSortovaci(string jmenoVDatabazi, string uzivatelskeJmeno)
        {
            JmenoVDatabazi = jmenoVDatabazi;
            UzivatelskeJmeno = uzivatelskeJmeno;
        }
    }
}
