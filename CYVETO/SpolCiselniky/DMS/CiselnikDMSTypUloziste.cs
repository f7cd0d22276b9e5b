using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.DMS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikDMSTypUloziste.
    /// </summary>
    public class CiselnikDMSTypUlozisteGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikDMSTypUlozisteGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikDMSTypUlozisteGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikDMSTypUlozisteGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Storage types are keyed by id, shown by code, with the description as detail.
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            IDProCache = "cDMSTypUloziste";

            // Init runs after the setup above and loads "cDMSTypUlozisteAgenda".
            Init("cDMSTypUlozisteAgenda");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikDMSTypUloziste")]
    public class CiselnikDMSTypUloziste : CiselnikDMSTypUlozisteGen
    {
        public CiselnikDMSTypUloziste()
        {
        }
    }
}
