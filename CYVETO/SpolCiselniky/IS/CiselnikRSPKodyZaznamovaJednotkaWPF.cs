/*
 * Recording-unit picker on "cRSPKodyZaznamovaJednotkaAgenda", keyed by "id", showing "kod" with
 * "nazev" as detail; both also appear in the popup.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Recording units (záznamové jednotky) of the budget codes.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyZaznamovaJednotkaWPF")]
    public class CiselnikRSPKodyZaznamovaJednotkaWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id leaves off the "Agenda" ending of the list name.
            IDProCache = "cRSPKodyZaznamovaJednotka";
            Init("cRSPKodyZaznamovaJednotkaAgenda");
        }
    }
}
