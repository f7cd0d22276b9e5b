using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSZpusobOdeslani.
    /// </summary>
    public class CiselnikESSZpusobOdeslaniGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSZpusobOdeslaniGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSZpusobOdeslaniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikESSZpusobOdeslaniGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Dispatch methods are shown by name, with the description as detail.
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            // The cache id is set before Init so Init can use it.
            IDProCache = "cESSZpusobOdeslani";

            // Loads data from the "cESSZpusobOdeslaniAgenda" source.
            Init("cESSZpusobOdeslaniAgenda");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSZpusobOdeslani")]
    public class CiselnikESSZpusobOdeslani : CiselnikESSZpusobOdeslaniGen
    {
        public CiselnikESSZpusobOdeslani()
        {
        }
    }
}
