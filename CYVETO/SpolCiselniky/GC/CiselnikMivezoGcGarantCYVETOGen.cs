using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using static CYVETO.MileRio.PrevodniTabulka;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikMivezoGcGarantCYVETO. Definice ve třídě <see cref="eMIVEZO_GC_Garant_CYVETO"/>.
    /// </summary>
    public class CiselnikMivezoGcGarantCYVETOGen : CYVETOCiselnik
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_povoleneOperatory"></param>
        /// <param name="_prednastavitOperator"></param>
        /// <param name="_hodnotaKPredvyplnen"></param>
        public CiselnikMivezoGcGarantCYVETOGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikMivezoGcGarantCYVETOGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Guarantors are shown by surname, with the first name as detail.
            KeyField = "id";
            DisplayField = "prijmeni";
            AddPopupColumn("prijmeni", "Příjmení", 80);
            DetailField = "jmeno";
            AddPopupColumn("jmeno", "Jméno", 80);
            AddPopupColumn("titulPred", "Titul před", 80);
            AddPopupColumn("titulZa", "Titul za", 80);
            // The ukonceniPPV column is shown in the popup only; rows are not filtered on it here.
            AddPopupColumn("ukonceniPPV", "Ukončení", 80);
            IDProCache = "cMivezoGcGarantCYVETO";


            #region Volání inicializační metody a doplnění kódu z Ciselniku

            // Init must follow the field and column setup, because it consumes that setup.
            Init("cMivezoGcGarantCYVETOAgenda");

            #endregion

            // Cokoliv uvedete za volání metody Init nebude při změně DGML přegenerováno
        }
    }
    #endregion
}
