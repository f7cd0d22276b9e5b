/*
 * Balance-row code picker over "_eKodyRadku": rows keyed by "id", shown by "kodRadku", with
 * "popis" as detail and both fields listed in the popup.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Balance row codes (kódy řádků bilance).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyRadkuWPF")]
    public class CiselnikKodyRadkuWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodRadku";
            AddPopupColumn("kodRadku", "Kód řádku", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            // The cache id is the list name with "isp" in front.
            IDProCache = "isp_eKodyRadku";
            Init("_eKodyRadku");
        }
    }
}
