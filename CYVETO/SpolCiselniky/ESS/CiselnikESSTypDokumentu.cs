using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ESS
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSTypDokumentu.
    /// </summary>
    public class CiselnikESSTypDokumentuGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSTypDokumentuGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSTypDokumentuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikESSTypDokumentuGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Document types are shown by code, with the name as detail.
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            // Rows are linked to a parent type through cESSTypDokumentu_id, so the data forms a
            // hierarchy.
            IDParentTreeView = "cESSTypDokumentu_id";
            IDProCache = "cESSTypDokumentu";

            // Init runs after the setup above and loads "cESSTypDokumentuAgenda".
            Init("cESSTypDokumentuAgenda");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSTypDokumentu")]
    public class CiselnikESSTypDokumentu : CiselnikESSTypDokumentuGen
    {
        public CiselnikESSTypDokumentu()
        {
        }
    }
}
