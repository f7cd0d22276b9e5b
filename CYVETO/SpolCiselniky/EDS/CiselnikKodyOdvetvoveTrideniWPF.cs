/*
 * Sector classification picker reading "_eKodyOdvetvoveTrideni"; it keys by "id", displays
 * "kodOdvetvi" and takes "nazevOdvetvi" as detail, and the popup shows both, headed "Kód" and
 * "Název odvětví".
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Sector classification codes (odvětvové třídění); the _5U variant limits the level.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyOdvetvoveTrideniWPF")]
    public class CiselnikKodyOdvetvoveTrideniWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodOdvetvi";
            AddPopupColumn("kodOdvetvi", "Kód", 80);
            DetailField = "nazevOdvetvi";
            AddPopupColumn("nazevOdvetvi", "Název odvětví", 300);
            // The cache id and the list name are different strings.
            IDProCache = "isp_eKodyOdvetvoveTrideni";
            Init("_eKodyOdvetvoveTrideni");
        }
    }
}
