using System.Windows;
using System.Windows.Controls;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using static CYVETO.MileRio.PrevodniTabulka;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSKomponentaSoubor (Vybirackové okno). Definice ve třídě <see cref="eESSKomponentaSoubor"/>.
    /// </summary>
    public class CiselnikESSKomponentaSouborGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSKomponentaSouborGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSKomponentaSouborGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor CiselnikESSKomponentaSouborGen
        /// </summary>
        public CiselnikESSKomponentaSouborGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Rows are identified by "id", the input shows the file name, and the state appears as
            // detail text.
            KeyField = "id";
            DisplayField = "jmeno";
            AddPopupColumn("jmeno", "Název souboru", 80);
            DetailField = "stavLong";
            AddPopupColumn("stavLong", "Stav", 80);
            AddPopupColumn("typLong", "Typ", 80);
            // The cache id is shared with other component pickers, so they reuse the same cached
            // data.
            IDProCache = "cESSKomponenta";


            #region Volání inicializační metody a doplnění kódu z Ciselniku

            // Init must run after the fields and columns are set, because it consumes them to
            // build the data source named here.
            Init("cESSKomponentaSouborCiselnik");

            #endregion

            /// Konec inicializačního kódu!!!!
        }
    }
    #endregion

    /// <summary>
    /// Číselník pro položku ten nemusí mít jiné hodnoty jak je vygenerované ale nemusí se mi to zdát
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSKomponentaSoubor")]
    public class CiselnikESSKomponentaSoubor : CiselnikESSKomponentaSouborGen
    {


        public CiselnikESSKomponentaSoubor()
        {

        } 
    }
}
