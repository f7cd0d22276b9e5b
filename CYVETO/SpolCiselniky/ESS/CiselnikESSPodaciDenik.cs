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
    /// Ciselnik CiselnikESSPodaciDenik_. Definice ve třídě <see cref="eESSPodaciDenik"/>.
    /// </summary>
    public class CiselnikESSPodaciDenikGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSPodaciDenikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used when the picker is created from XAML or the designer.
        /// </summary>
        public CiselnikESSPodaciDenikGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Filing registers are keyed by id, shown by code, and the popup also lists the
            // reference-number format.
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            AddPopupColumn("formatCJ", "Formát č.j.", 80);
            // Fields, columns and the cache id have to be assigned before Init, which reads them.
            IDProCache = "cESSPodaciDenik";


            // Cokoliv uvedete za volání metody Init nebude při změně DGML přegenerováno

            #region Volání inicializační metody a doplnění kódu do Ciselniku
            Init("cESSPodaciDenikAgenda");
            #endregion


            /// Konec inicializačního kódu!!!!
        }
        #endregion

    }

    /// <summary>
    /// Řiditelný ukazatel Ciselnik na eESSPodaciDenik_ (tabulka _eName)
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSPodaciDenik")]
    public class CiselnikESSPodaciDenik : CiselnikESSPodaciDenikGen
    {

        /// <summary>
        /// Parameterless constructor so the picker can be created from XAML.
        /// </summary>
        public CiselnikESSPodaciDenik()
        {

        }
    }

    /// <summary>
    /// Podací deník s omezeným výběrem na jednotlivé funkční místa uživatele
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSPodaciDenikFunkcniMisto")]
    public class CiselnikESSPodaciDenikFunkcniMisto : CiselnikESSPodaciDenik
    {
        /// <summary>
        /// Write-only property. Each assignment stores the id and passes it on as an additional
        /// parameter named "cFunkcniMisto_id", so the data source can limit registers to that
        /// place.
        /// </summary>
        public DBGuid CFunkcniMisto_id
        {
            set
            {
                cFunkcniMisto_id = value;
                // The parameter name must match the one the "cESSPodaciDenikFunkcniMisto" source
                // expects.
                PridejAdditionalParms("cFunkcniMisto_id", cFunkcniMisto_id);
            }
        }
        DBGuid cFunkcniMisto_id;

        /// <summary>
        /// Runs the full base setup first, then calls Init again with the narrower source, so that
        /// source replaces the general one while keeping the base columns.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            base.InitializeFromMDA();
            Init("cESSPodaciDenikFunkcniMisto");
        }
    }
}
