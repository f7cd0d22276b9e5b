/*
 * Picker of project participants from "_eProjektUcastnik": rows keyed by "id", displayed by "ic"
 * and detailed by "obchodniJmeno", both also popup columns headed "IČ" and "Obchodní jméno".
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Participants of a project (IČ and business name).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektUcastnikWPF")]
    public class CiselnikProjektUcastnikWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "ic";
            AddPopupColumn("ic", "IČ", 80);
            DetailField = "obchodniJmeno";
            AddPopupColumn("obchodniJmeno", "Obchodní jméno", 300);
            // The cache id is "isp" in front of the list name.
            IDProCache = "isp_eProjektUcastnik";
            Init("_eProjektUcastnik");
        }
    }
}
