using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RD
{
    /// <summary>
    /// Datové zdroje sestav (cRDDatovyZdroj): klíč id, zobrazený název, interní název v detailu.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRDDatovyZdroj")]
    public class CiselnikRDDatovyZdroj : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 200);
            DetailField = "interniNazev";
            AddPopupColumn("interniNazev", "Interní název", 200);
            IDProCache = "cRDDatovyZdroj";
            Init("cRDDatovyZdroj");
        }
    }
}
