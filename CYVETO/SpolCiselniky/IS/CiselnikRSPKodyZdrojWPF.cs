/*
 * Source picker over "cRSPKodyZdrojAgenda": key "id", display "kod", detail "nazev", each a popup
 * column.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Sources (zdroje) of the budget codes.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyZdrojWPF")]
    public class CiselnikRSPKodyZdrojWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id "cRSPKodyZdroj" is the list name minus its "Agenda" suffix, so the two
            // strings differ.
            IDProCache = "cRSPKodyZdroj";
            Init("cRSPKodyZdrojAgenda");
        }
    }
}
