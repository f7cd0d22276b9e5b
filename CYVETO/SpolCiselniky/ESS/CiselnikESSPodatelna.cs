using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSPodatelna.
    /// </summary>
    public class CiselnikESSPodatelnaGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSPodatelnaGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSPodatelnaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikESSPodatelnaGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Filing offices have no detail field and a single popup column.
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Podatelna", 80);

            // No cache id is set before Init for this picker.
            Init("cESSPodatelna");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSPodatelna")]
    public class CiselnikESSPodatelna : CiselnikESSPodatelnaGen
    {
        public CiselnikESSPodatelna()
        {
        }
    }
}
