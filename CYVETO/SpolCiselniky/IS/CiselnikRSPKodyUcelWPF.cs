/*
 * Purpose picker on "cRSPKodyUcelAgenda": key "id", display "kod", detail "nazev", both also popup
 * columns at 80 and 300.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Purposes (účely) of the budget codes.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyUcelWPF")]
    public class CiselnikRSPKodyUcelWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id is the list name without its "Agenda" suffix.
            IDProCache = "cRSPKodyUcel";
            Init("cRSPKodyUcelAgenda");
        }
    }
}
