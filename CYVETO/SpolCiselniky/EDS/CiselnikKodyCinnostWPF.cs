/*
 * Picker over "_eKodyCinnost" that keys rows by "id", displays "kod" and shows "popis" as detail;
 * both fields also appear as popup columns.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Activity codes (kódy činnosti) of the EDS form.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyCinnostWPF")]
    public class CiselnikKodyCinnostWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "isp_eKodyCinnost";
            // Init runs last, after key, display, detail, columns and cache id are all assigned.
            Init("_eKodyCinnost");
        }
    }
}
