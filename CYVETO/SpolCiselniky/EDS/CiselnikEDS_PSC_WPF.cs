/*
 * Configures the post-code picker over the "_ePSC" list: keyed by "id", shows "psc", detail
 * "obec", with an 80-wide and a 300-wide popup column.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Post codes (PSČ) with the municipality.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEDS_PSC_WPF")]
    public class CiselnikEDS_PSC_WPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "psc";
            AddPopupColumn("psc", "PSČ", 80);
            DetailField = "obec";
            AddPopupColumn("obec", "Obec", 300);
            // The cache id differs from the list name given to Init.
            IDProCache = "isp_ePSC";
            Init("_ePSC");
        }
    }
}
