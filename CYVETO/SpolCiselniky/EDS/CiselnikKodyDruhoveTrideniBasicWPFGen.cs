using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using System.Windows;
using CYVETO.Sys;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    #region CYVETOSpolCiselniky - Generovaná třída

    /// <summary>
    /// CiselnikKodyDruhoveTrideniBasicWPF.
    /// </summary>
    public class CiselnikKodyDruhoveTrideniBasicWPFGen : CYVETOCiselnik
    {
        #region Definice konstruktorů Ciselniku (Ulož a předvyplň, Konstruktory pro virtual a HM)

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_povoleneOperatory"></param>
        /// <param name="_prednastavitOperator"></param>
        /// <param name="_hodnotaKPredvyplnen"></param>
        public CiselnikKodyDruhoveTrideniBasicWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Konstruktor CiselnikKodyDruhoveTrideniBasicWPF_
        /// </summary>
        public CiselnikKodyDruhoveTrideniBasicWPFGen()
        {
        }
        #endregion

        #region Inicializace Ciselniku
        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Povinný element v inicializaci Ciselniku
            KeyField = "id";

            // DGMLAtribut zobrazovaný v horní části Ciselniku
            DisplayField = "kodPolozky";

            // povinný sloupec pro zobrazení dat v headline popup okně
            AddPopupColumn("kodPolozky", "Kód", 60);

            // DGMLAtribut použití jako detail v Ciselniku
            DetailField = "nazevPolozky";

            // The name column is wide, 300, because names are long; the code column is 60.
            AddPopupColumn("nazevPolozky", "Název", 300);

            // The cache id differs from the Init source name, so both must be kept in step by
            // hand.
            IDProCache = "isp_eKodyDruhoveTrideni";

            #region Volání inicializační metody a doplnění kódu z Ciselniku

            // Init runs last, after the key, display and detail fields and the columns are set.
            Init("_eKodyDruhoveTrideni");

            #endregion
        }
        #endregion

    }

    #endregion
}
