using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EM
{
    /// <summary>
    /// Číselník historie karet majetku (seznam cKartaMajetkuHistorie): klíč id, zobrazí inventární číslo.
    /// Řádky načítá podtřída ručně podle inventárního čísla nebo id (NactiRucneData).
    /// </summary>
    public class CiselnikKartaMajetkuHistorieGen : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "invCislo";
            AddPopupColumn("invCislo", "", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "", 80);
            Init("cKartaMajetkuHistorie");
        }
    }
}
