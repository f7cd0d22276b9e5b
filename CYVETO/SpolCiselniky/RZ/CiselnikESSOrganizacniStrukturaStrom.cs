/*
 * Configures the organisation-structure picker as a tree. The generated part maps the key, display
 * and popup columns and names the parent-id column and data source. The derived class, after base
 * setup, assigns icons by each row's image index and switches the display mode to the tree picker.
 * The header shows codeSearch while tree nodes show nazevUtvaru.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikESSOrganizacniStrukturaStrom (organizační struktura ve stromu).
    /// </summary>
    public class CiselnikESSOrganizacniStrukturaStromGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikESSOrganizacniStrukturaStromGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikESSOrganizacniStrukturaStromGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikESSOrganizacniStrukturaStromGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "codeSearch";
            // At 200 this column is wider than the others, which are 80.
            AddPopupColumn("codeSearch", "Zaměstnanec", 200);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název místa", 80);
            // Added with an empty caption.
            AddPopupColumn("nazevUtvaru", "", 80);
            // cUtvar_id is the column holding each row's parent id for building the tree.
            IDParentTreeView = "cUtvar_id";
            IDProCache = "cUtvar";

            Init("cESSOrganizacniStrukturaStrom");
        }
    }
    #endregion

    /// <summary>
    /// Organizační struktura zobrazená jako strom s ikonami.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSOrganizacniStrukturaStrom")]
    public class CiselnikESSOrganizacniStrukturaStrom : CiselnikESSOrganizacniStrukturaStromGen
    {
        protected override void AdjustControls()
        {
            // Base setup runs first, so the settings below are applied over whatever it set.
            base.AdjustControls();
            // Each row's imgIndex value is matched against the keys "0" to "3" below to choose its
            // icon; the icon paths start with a backslash.
            ImageIndexField = "imgIndex";
            AddImage("0", "\\Images\\zamestnanci\\agenda_organizacni_struktura.ico");
            AddImage("1", "\\Images\\univerzalni\\zpet.ico");
            AddImage("2", "\\Images\\zamestnanci\\zastupce_pro_postu.ico");
            AddImage("3", "\\Images\\zamestnanci\\Vedouci.ico");
            DisplayFieldTreeView = "nazevUtvaru";
            // Switches the picker to tree mode, using the DisplayFieldTreeView set above for node
            // text.
            ZpusobZobrazeni = CYVETOCiselnik.ZpusobZobrazeniEnum.StromCiselnik;
        }
    }
}
