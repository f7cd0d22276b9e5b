/*
 * SKP code selection from "_eKodySKP": key "id", displayed "kod", detail "nazev"; the popup heads
 * the "nazev" column "Popis", not "Název".
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// SKP codes (standard classification of products).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodySKPWPF")]
    public class CiselnikKodySKPWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Popis", 300);
            // The cache id is "isp" prepended to the list name.
            IDProCache = "isp_eKodySKP";
            Init("_eKodySKP");
        }
    }
}
