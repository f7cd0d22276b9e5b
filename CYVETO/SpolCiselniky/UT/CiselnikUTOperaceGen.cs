/*
 * Configures a lookup control over operations by setting its key, display and detail fields and
 * its popup columns, then calling Init with a source name; both constructors hand their arguments
 * straight to the base class.
 */
using System;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.UT
{
    public class CiselnikUTOperaceGen : AvCiselnik, AvICiselnik
    {
        public CiselnikUTOperaceGen(String _povoleneOperatory, String _prednastavitOperator, String _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikUTOperaceGen()
            : base()
        {
        }


        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodOperace";
            // Each popup column takes a field name, a header and a width of 80.
            AddPopupColumn("kodOperace", "Kód operace", 80);
            DetailField = "nazevOperace";
            AddPopupColumn("nazevOperace", "Název operace", 80);
            AddPopupColumn("typOperace", "Typ operace", 80);
            // připojení k Provider pro Cache
            IDProCache = "cUTOperace";

            // Init is called last, after every field and popup column above is set.
            Init("cUTCiselnikOperace");
        }
    }
}
