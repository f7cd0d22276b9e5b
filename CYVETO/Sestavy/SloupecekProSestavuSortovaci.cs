using System;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Sloupec, podle kterého lze sestavu třídit: jméno v databázi a jméno pro uživatele.
    /// </summary>
    [Serializable()]
    public class SloupecekProSestavuSortovaci
    {
        public SloupecekProSestavuSortovaci(string jmenoVDatabazi, string uzivatelskeJmeno)
        {
            this.JmenoVDatabazi = jmenoVDatabazi;
            this.UzivatelskeJmeno = uzivatelskeJmeno;
        }

        public string JmenoVDatabazi { get; private set; }
        public string UzivatelskeJmeno { get; private set; }
    }
}
