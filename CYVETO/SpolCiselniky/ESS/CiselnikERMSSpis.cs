using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikERMSSpis.
    /// </summary>
    public class CiselnikERMSSpisGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikERMSSpisGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikERMSSpisGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikERMSSpisGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Files are shown by name, with the description as detail.
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);

            // No cache id is set before Init, unlike most of the pickers here.
            Init("cERMSSpis");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSSpis")]
    public class CiselnikERMSSpis : CiselnikERMSSpisGen
    {
        public CiselnikERMSSpis()
        {
        }
    }
}
