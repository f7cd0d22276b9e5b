using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník HOM (umístění majetku: kód "hom", název "H$nazev"), jako CiselnikStredisko nad cStredisko.
    /// IDStredisko omezí nabídku na HOM jednoho střediska (parametr "cStredisko_id"); prázdné nabízí všechna.
    /// </summary>
    public class CiselnikHOM : AvCiselnik
    {
        private string idStredisko;

        public CiselnikHOM()
        {
            if (NotDesignMode)
            {
                KeyField = "id";
                DisplayField = "hom";
                DetailField = "H$nazev";
                IDProCache = "cHOM";
                AddPopupColumn("hom", "HOM", 100);
                AddPopupColumn("H$nazev", "Název", 250);
                Init("cHOM");
            }
        }

        public string IDStredisko
        {
            get { return idStredisko; }
            set
            {
                idStredisko = value;
                if (string.IsNullOrEmpty(value))
                    SmazAdditionalParms("cStredisko_id");
                else
                    PridejAdditionalParms("cStredisko_id", value);
            }
        }
    }
}
