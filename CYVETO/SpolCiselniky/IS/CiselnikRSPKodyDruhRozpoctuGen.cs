/*
 * Budget-kind picker reading "cRSPKodyDruhRozpoctuAgenda", keyed by "id", displaying "kod" with
 * "nazev" as detail; it can also be built with three strings that go straight to the base.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Kinds of budget (druhy rozpočtu).
    /// </summary>
    public class CiselnikRSPKodyDruhRozpoctuGen : CYVETOCiselnik
    {
        /// <summary>
        /// Adds nothing to the three strings; the base constructor receives them unchanged.
        /// </summary>
        public CiselnikRSPKodyDruhRozpoctuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikRSPKodyDruhRozpoctuGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id drops the "Agenda" suffix of the list name.
            IDProCache = "cRSPKodyDruhRozpoctu";
            Init("cRSPKodyDruhRozpoctuAgenda");
        }
    }
}
