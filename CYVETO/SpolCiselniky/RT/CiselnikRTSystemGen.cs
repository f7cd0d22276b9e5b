/*
 * Sets up a CYVETOCiselnik lookup keyed by id that displays kod and shows nazev as detail, with
 * kod and nazev as popup columns, then sets a cache identifier and calls Init with a separate
 * name.
 */
using CYVETO.MileRio;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RT
{
    public class CiselnikRTSystemGen : CYVETOCiselnik
    {
        public CiselnikRTSystemGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikRTSystemGen() {}

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            // Popup columns are added in the order kod, then nazev, both with an empty second
            // argument and width 80.
            AddPopupColumn("kod", "", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "", 80);
            IDProCache = "cIAEKodyUzel";
            Init("cIAEKodyUzelDleZpravyASmerzpravy");
        }
    }
}
