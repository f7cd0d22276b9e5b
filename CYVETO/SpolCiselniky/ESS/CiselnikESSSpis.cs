using System;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSSpis.
    /// </summary>
    public class CiselnikESSSpisGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSSpisGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSSpisGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikESSSpisGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Files are shown only by their file mark.
            KeyField = "id";
            DisplayField = "spisovaZnacka";
            AddPopupColumn("spisovaZnacka", "Spisová značka", 80);

            // Init runs after the setup above and loads "cESSSpis".
            Init("cESSSpis");
        }
    }
    #endregion

    /// <summary>
    /// Číselník spisů s možností omezit nabídku na nevyřízené spisy.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSSpis")]
    public class CiselnikESSSpis : CiselnikESSSpisGen
    {
        /// <summary>
        /// Nabídne jen nevyřízené spisy, případně jen spisy zadaného podacího deníku.
        /// </summary>
        /// <param name="cESSPodaciDenik_id">Id podacího deníku, nebo null pro všechny</param>
        public void NabidniJenNevyrizeneSpisySkonkretnimPodacimDenikem(string cESSPodaciDenik_id = null)
        {
            // Builds on the current base filter rather than replacing it.
            string filtrDat = VratRowFilter();
            // "6=6" is always true, so the " and ..." conditions that follow can be appended
            // without a special case for an empty filter.
            if (string.IsNullOrWhiteSpace(filtrDat))
                filtrDat = " 6=6 ";
            filtrDat += string.Format(" and stav='{0}' ", CYVETO.MileRio.PrevodniTabulka.cESSSpis.Stav.Nevyrizeny);
            if (!string.IsNullOrWhiteSpace(cESSPodaciDenik_id))
                filtrDat += string.Format(" and cESSPodaciDenik_id='{0}' ", cESSPodaciDenik_id.Replace("'", "''"));
            // Assumes data is loaded; CurrentDataView is used without a null check here.
            CurrentDataView.RowFilter = filtrDat;
        }
    }
}
