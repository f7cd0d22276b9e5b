/*
 * Cost-centre picker over "cStredisko": rows keyed by "id", displayed by "cislo", with "nazev" as
 * detail; both fill the popup at 80 and 300 wide.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// Cost centres for the EDS form.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikStrediskoEDSWPF")]
    public class CiselnikStrediskoEDSWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "cislo";
            AddPopupColumn("cislo", "Číslo", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id equals the list name.
            IDProCache = "cStredisko";
            Init("cStredisko");
        }
    }
}
