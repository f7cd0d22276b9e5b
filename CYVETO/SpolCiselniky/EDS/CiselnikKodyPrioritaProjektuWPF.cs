/*
 * Project-priority selection from "_eKodyPrioritaProjektu", keyed by "id", displaying
 * "kodPrioritaProjektu" and using "popis" as detail; the popup repeats both fields.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Project priorities.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyPrioritaProjektuWPF")]
    public class CiselnikKodyPrioritaProjektuWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            // The popup heads this field "Kód" at width 80 and the detail "Popis" at width 300.
            DisplayField = "kodPrioritaProjektu";
            AddPopupColumn("kodPrioritaProjektu", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "isp_eKodyPrioritaProjektu";
            Init("_eKodyPrioritaProjektu");
        }
    }
}
