/*
 * Report-style picker on "cRDReportDefinitionStyle", keyed by "id" and shown by "popis", with a
 * single 250-wide popup column.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RD
{
    /// <summary>
    /// Styly sestav (cRDReportDefinitionStyle) pro návrhář sestavy: klíč id, zobrazený popis.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRDReportDefinitionStyleDesigner")]
    public class CiselnikRDReportDefinitionStyleDesigner : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            // No DetailField is assigned here; the cache id and the list name are the same string.
            KeyField = "id";
            DisplayField = "popis";
            AddPopupColumn("popis", "Popis", 250);
            IDProCache = "cRDReportDefinitionStyle";
            Init("cRDReportDefinitionStyle");
        }
    }
}
