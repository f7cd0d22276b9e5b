using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Balance rows grouped by budget composition (paragraf, položka, zdroj, účel, účelový znak) of a project.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikBilanceGroupIK")]
    public class CiselnikBilanceGroupIK : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodRadku";
            AddPopupColumn("kodRadku", "Kód řádku", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 300);
            IDProCache = "isp_eBilanceGroupIK";
            Init("_eBilanceGroupIK");
        }

        /// <summary>
        /// Kind of the balance rows offered (e.g. "A"); handed to the data store as "kodRadkuSr".
        /// </summary>
        public string KodRadkuSr
        {
            get { return AdditionalParms == null ? null : AdditionalParms["kodRadkuSr"] as string; }
            set { PridejAdditionalParms("kodRadkuSr", value); }
        }
    }
}
