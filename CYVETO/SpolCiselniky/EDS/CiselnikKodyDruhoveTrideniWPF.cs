/*
 * Selection of item classification codes from "_eKodyDruhoveTrideni": rows are keyed by "id",
 * shown by "kodPolozky", with "nazevPolozky" as detail; the popup lists these two at widths 80 and
 * 300.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Item classification codes (druhové třídění), all years.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyDruhoveTrideniWPF")]
    public class CiselnikKodyDruhoveTrideniWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodPolozky";
            AddPopupColumn("kodPolozky", "Kód", 80);
            DetailField = "nazevPolozky";
            AddPopupColumn("nazevPolozky", "Název", 300);
            // The cache id carries the "isp" prefix; the list name does not.
            IDProCache = "isp_eKodyDruhoveTrideni";
            Init("_eKodyDruhoveTrideni");
        }
    }
}
