/*
 * Currency picker on "cMena", keyed by "id", showing "kod" with "nazev" as detail, both listed in
 * the popup at 80 and 300 wide.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Currencies.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMenaWPF")]
    public class CiselnikMenaWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // Here the cache id and the list name are the same string.
            IDProCache = "cMena";
            Init("cMena");
        }
    }
}
