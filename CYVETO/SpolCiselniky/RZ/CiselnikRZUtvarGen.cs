using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Číselník útvarů (seznam cUtvar): klíč id, zobrazí kód útvaru, vedle něj jeho název.
    /// Podtřída omezuje nabídku modulem a stavem organizační struktury (AdditionalParms).
    /// </summary>
    public class CiselnikRZUtvarGen : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodUtvaru";
            AddPopupColumn("kodUtvaru", "Kód útvaru", 80);
            DetailField = "nazevUtvaru";
            AddPopupColumn("nazevUtvaru", "Název útvaru", 250);
            IDProCache = "cUtvar";
            Init("cUtvar");
        }
    }
}
