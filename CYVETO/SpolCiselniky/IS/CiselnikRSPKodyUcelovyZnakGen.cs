/*
 * Purpose-mark picker over "cRSPKodyUcelovyZnakAgenda", keyed by "id" with "kod" displayed and
 * "nazev" as detail; besides the parameterless form it offers a constructor whose three strings
 * pass straight to the base.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Purpose marks (účelové znaky) of the budget codes.
    /// </summary>
    public class CiselnikRSPKodyUcelovyZnakGen : CYVETOCiselnik
    {
        public CiselnikRSPKodyUcelovyZnakGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Runs only the base's parameterless constructor.
        /// </summary>
        public CiselnikRSPKodyUcelovyZnakGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id omits the list name's "Agenda" suffix.
            IDProCache = "cRSPKodyUcelovyZnak";
            Init("cRSPKodyUcelovyZnakAgenda");
        }
    }
}
