/*
 * Territory-code selection from "_eKodyUzemi": key "id", displayed "kodUzemi", detail "nazev",
 * each shown in the popup at widths 80 and 300.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Territory codes (kódy území).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyUzemiWPF")]
    public class CiselnikKodyUzemiWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodUzemi";
            AddPopupColumn("kodUzemi", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Popis", 300);
            // The cache id is "isp" plus the list name.
            IDProCache = "isp_eKodyUzemi";
            Init("_eKodyUzemi");
        }
    }
}
