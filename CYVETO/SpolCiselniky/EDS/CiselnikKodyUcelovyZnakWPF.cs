/*
 * Purpose-mark picker over "_eKodyUcelovyZnak", keyed by "id", displaying "kodUcelovyZnak" and
 * taking "popisUcelovehoZnaku" as detail; the popup shows both.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Purpose marks (účelové znaky).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyUcelovyZnakWPF")]
    public class CiselnikKodyUcelovyZnakWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodUcelovyZnak";
            AddPopupColumn("kodUcelovyZnak", "Kód", 80);
            // The detail uses "popisUcelovehoZnaku", not a plain "popis", and the popup column
            // below names the same field.
            DetailField = "popisUcelovehoZnaku";
            AddPopupColumn("popisUcelovehoZnaku", "Popis", 300);
            IDProCache = "isp_eKodyUcelovyZnak";
            Init("_eKodyUcelovyZnak");
        }
    }
}
