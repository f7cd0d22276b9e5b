/*
 * Territorial-unit picker reading "cRSPKodyUzemniJednotkaAgenda": key "id", display "kod", detail
 * "nazev", popup columns 80 and 300 wide.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Territorial units (územní jednotky) of the budget codes.
    /// </summary>
    public class CiselnikRSPKodyUzemniJednotkaGen : CYVETOCiselnik
    {
        /// <summary>
        /// The three strings are handed to the base constructor untouched.
        /// </summary>
        public CiselnikRSPKodyUzemniJednotkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Same setup without those strings; the base's parameterless constructor runs.
        /// </summary>
        public CiselnikRSPKodyUzemniJednotkaGen()
        {
        }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            // The cache id is the list name less "Agenda".
            IDProCache = "cRSPKodyUzemniJednotka";
            Init("cRSPKodyUzemniJednotkaAgenda");
        }
    }
}
