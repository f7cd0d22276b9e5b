/*
 * Bank-code selection from "_eKodyBanky": the key is "id", "kodBanky" is displayed and "nazev"
 * serves as detail, each also a popup column.
 */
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
            DisplayField = "kodBanky";
            AddPopupColumn("kodBanky", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Popis", 300);
            // The cache id is "isp" put in front of the list name.
            IDProCache = "isp_eKodyBanky";
            Init("_eKodyBanky");
        }
    }
}
