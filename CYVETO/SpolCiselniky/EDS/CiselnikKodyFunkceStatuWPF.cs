using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// State function codes (kódy funkce státu); the _2U/_3U variants limit the hierarchy level.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyFunkceStatuWPF")]
    public class CiselnikKodyFunkceStatuWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "isp_eKodyFunkceStatu";
            Init("_eKodyFunkceStatu");
        }
    }
}
