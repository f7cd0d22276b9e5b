using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Bank codes.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyBankyWPF")]
    public class CiselnikKodyBankyWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "isp_eKodyBanky";
            Init("_eKodyBanky");
        }
    }
}
