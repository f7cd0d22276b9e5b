/*
 * Legal-form picker on "_eKodyPravniForma": key "id", display "kod", detail "popis", with the code
 * column 80 wide and the description 300 wide in the popup.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Legal forms (právní formy) of a participant.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyPravniFormaWPF")]
    public class CiselnikKodyPravniFormaWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            // The cache id "isp_eKodyPravniForma" is not the Init list name.
            IDProCache = "isp_eKodyPravniForma";
            Init("_eKodyPravniForma");
        }
    }
}
