/*
 * Project-type link picker reading "_eKodyTypuProjektuVazba", keyed by "id", showing "kod" with
 * "popis" as detail, both also popup columns.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Project types allowed for a chapter (vazba typů projektů).
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyTypuProjektuVazbaWPF")]
    public class CiselnikKodyTypuProjektuVazbaWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            // The cache id is the list name prefixed with "isp".
            IDProCache = "isp_eKodyTypuProjektuVazba";
            Init("_eKodyTypuProjektuVazba");
        }
    }
}
