using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikRTRozpadNNVSestavy.
    /// </summary>
    public class CiselnikRTRozpadNNVSestavyGen : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikRTRozpadNNVSestavyGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikRTRozpadNNVSestavyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from the designer.
        /// </summary>
        public CiselnikRTRozpadNNVSestavyGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Breakdowns are shown by name, with the description as detail.
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            // The cache id "cRTRozpad" differs from the Init source name below.
            IDProCache = "cRTRozpad";

            // This Windows Forms picker derives from AvCiselnik, not CYVETOCiselnik, but follows
            // the same setup order.
            Init("cRTRozpadNNVMRZCiselnikSestavy");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTRozpadNNVSestavy")]
    public class CiselnikRTRozpadNNVSestavy : CiselnikRTRozpadNNVSestavyGen
    {
        public CiselnikRTRozpadNNVSestavy()
        {
        }
    }
}
