using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
    #region Generovaná část třídy CiselnikERMSExterniSubjekt
    /// <summary>
    /// Ciselnik CiselnikERMSExterniSubjekt.
    /// </summary>
    public class CiselnikERMSExterniSubjektGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikERMSExterniSubjektGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikERMSExterniSubjektGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikERMSExterniSubjektGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // External subjects are shown by name or person name, with a one-line address as
            // detail.
            KeyField = "id";
            DisplayField = "nazevNeboJmeno";
            AddPopupColumn("nazevNeboJmeno", "Název / Jméno", 80);
            DetailField = "adresaInLine";
            AddPopupColumn("adresaInLine", "Adresa", 80);
            // The cache id is set before Init so Init can use it.
            IDProCache = "cERMSExterniSubjekt";

            // Loads data from the "cERMSExterniSubjektAgenda" source.
            Init("cERMSExterniSubjektAgenda");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSExterniSubjekt")]
    public class CiselnikERMSExterniSubjekt : CiselnikERMSExterniSubjektGen
    {
        public CiselnikERMSExterniSubjekt()
        {
        }
    }

    #region Generovaná část třídy CiselnikERMSBezpecnostniKategorie
    /// <summary>
    /// Ciselnik CiselnikERMSBezpecnostniKategorie.
    /// </summary>
    public class CiselnikERMSBezpecnostniKategorieGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikERMSBezpecnostniKategorieGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikERMSBezpecnostniKategorieGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikERMSBezpecnostniKategorieGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Security categories are shown by name, with the description as detail and the order
            // in an extra column.
            KeyField = "id";
            DisplayField = "nazev";
            AddPopupColumn("nazev", "Název", 80);
            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 80);
            AddPopupColumn("poradi", "Pořadí", 80);

            // No cache id is set before Init for this picker.
            Init("cERMSBezpecnostniKategorie");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSBezpecnostniKategorie")]
    public class CiselnikERMSBezpecnostniKategorie : CiselnikERMSBezpecnostniKategorieGen
    {
        public CiselnikERMSBezpecnostniKategorie()
        {
        }
    }

    #region Generovaná část třídy CiselnikERMSUmisteniDokumentu
    /// <summary>
    /// Ciselnik CiselnikERMSUmisteniDokumentu.
    /// </summary>
    public class CiselnikERMSUmisteniDokumentuGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikERMSUmisteniDokumentuGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikERMSUmisteniDokumentuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikERMSUmisteniDokumentuGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Document locations are shown by code, with the name as detail.
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 80);

            // No cache id is set before Init for this picker.
            Init("cERMSUmisteniDokumentu");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSUmisteniDokumentu")]
    public class CiselnikERMSUmisteniDokumentu : CiselnikERMSUmisteniDokumentuGen
    {
        public CiselnikERMSUmisteniDokumentu()
        {
        }
    }
}
