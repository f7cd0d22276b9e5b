/*
 * Country picker over "cStat": key "id", display "kod", detail "nazev", with a narrow code column
 * and a wide name column in the popup.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// States (countries).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikStatWPF")]
    public class CiselnikStatWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id matches the Init list name.
            IDProCache = "cStat";
            Init("cStat");
        }
    }
}
