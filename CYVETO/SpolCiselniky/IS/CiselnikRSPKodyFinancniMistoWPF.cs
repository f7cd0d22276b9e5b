using System.Windows;
using System.Windows.Controls;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using static CYVETO.MileRio.PrevodniTabulka;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
    #region Generovaná část třídy
    /// <summary>
    /// Definuje číselník pro třídu item.
    /// </summary>
    public class CiselnikRSPKodyFinancniMistoWPFGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikRSPKodyFinancniMistoWPF
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikRSPKodyFinancniMistoWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor CiselnikRSPKodyFinancniMistoWPF
        /// </summary>
        public CiselnikRSPKodyFinancniMistoWPFGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Financial places are keyed by id, shown by code, with the name as detail.
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            // Fields, columns and the cache id must be set before Init, which reads them.
            IDProCache = "cRSPKodyFinancniMisto";


            #region Nastavení číselníku, nebo Volání inicializační metody a doplnění kódu do Ciselniku

            // The data source is the "cRSPKodyFinancniMistoAgenda" definition.
            Init("cRSPKodyFinancniMistoAgenda");

            #endregion

            /// Konec inicializačního kódu!!!!
        }
    }
    #endregion

    #region Množina číselníku CiselnikRSPKodyFinancniMisto
    /// <summary>
    /// Číselník pro položku v menu 
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyFinancniMistoWPF")]
    public class CiselnikRSPKodyFinancniMistoWPF : CiselnikRSPKodyFinancniMistoWPFGen
    {
        /// <summary>
        /// Parameterless constructor for creation from XAML.
        /// </summary>
        public CiselnikRSPKodyFinancniMistoWPF()
        {

        }

    }
    #endregion

}
