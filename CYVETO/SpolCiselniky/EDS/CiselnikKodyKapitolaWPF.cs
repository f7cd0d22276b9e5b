/*
 * Budget chapter picker on "_eKodyKapitola", keyed by "id", displaying "kodKapitola" with "popis"
 * as detail and as the wider popup column.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Budget chapters (kapitoly).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyKapitolaWPF")]
    public class CiselnikKodyKapitolaWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            // Each popup column repeats a field set here, in display-then-detail order.
            KeyField = "id";
            DisplayField = "kodKapitola";
            AddPopupColumn("kodKapitola", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "isp_eKodyKapitola";
            Init("_eKodyKapitola");
        }
    }
}
