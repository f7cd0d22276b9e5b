namespace CYVETO.Sestavy
{
    /// <summary>
    /// Parametr (sloupec) obecné sestavy z definice v databázi. Nejmenší verze: drží, co dává konstruktor.
    /// </summary>
    public class SloupecekProSestavu
    {
        public readonly string JmenoVDatabazi;
        public readonly string UzivatelskeJmeno;
        public readonly string AssemblyName;
        public readonly string ClassName;
        public readonly bool Povinne;
        public readonly bool Skryty;
        public readonly string[] Parametry;
        public readonly string Hodnota;

        public SloupecekProSestavu(string jmenoVDatabazi, string uzivatelskeJmeno, string assemblyName, string className, bool povinne, bool skryty, string[] parametry, string hodnota)
        {
            JmenoVDatabazi = jmenoVDatabazi;
            UzivatelskeJmeno = uzivatelskeJmeno;
            AssemblyName = assemblyName;
            ClassName = className;
            Povinne = povinne;
            Skryty = skryty;
            Parametry = parametry;
            Hodnota = hodnota;
        }
    }
}
