using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSZpusobVyrizeni.
    /// </summary>
    public class CiselnikESSZpusobVyrizeniGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSZpusobVyrizeniGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSZpusobVyrizeniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikESSZpusobVyrizeniGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Settlement methods are shown by name, with the description as detail.
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            // The "systemovy" column is only displayed; rows are not filtered on it.
            AddPopupColumn("systemovy", "Systémový", 80);

            // No cache id is set before Init for this picker.
            Init("cESSZpusobVyrizeni");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSZpusobVyrizeni")]
    public class CiselnikESSZpusobVyrizeni : CiselnikESSZpusobVyrizeniGen
    {
        public CiselnikESSZpusobVyrizeni()
        {
        }
    }
}
