using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MIVEZO
{
    #region Generovaná část třídy
    /// <summary>
    /// Ciselnik CiselnikMIVEZODatabaseInfoUser.
    /// </summary>
    public class CiselnikMIVEZODatabaseInfoUserGen : CYVETOCiselnik
    {
        /// <summary>
        /// Konstruktor CiselnikMIVEZODatabaseInfoUserGen
        /// </summary>
        /// <param name="_povoleneOperatory">Nastavení povolených operátorů</param>
        /// <param name="_prednastavitOperator">Počáteční nastavení operátoru</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota, která se nastaví pro editaci jako počáteční</param>
        public CiselnikMIVEZODatabaseInfoUserGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Parameterless constructor used for creation from XAML.
        /// </summary>
        public CiselnikMIVEZODatabaseInfoUserGen()
        {
        }

        /// <summary>
        /// Inicializace vlastností z MDA souboru
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Databases are listed by name only, with no detail field.
            KeyField = "id";
            DisplayField = "dbName";
            AddPopupColumn("dbName", "Databáze jméno", 80);
            IDProCache = "cMIVEZODatabaseInfoUser";

            // The data source "cMIVEZODatabaseInfoUserSPP" differs from the cache id set just above.
            Init("cMIVEZODatabaseInfoUserSPP");
        }
    }
    #endregion

    /// <summary>
    /// Public picker registered under this MDA name; it adds nothing to the Gen class.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMIVEZODatabaseInfoUser")]
    public class CiselnikMIVEZODatabaseInfoUser : CiselnikMIVEZODatabaseInfoUserGen
    {
        public CiselnikMIVEZODatabaseInfoUser()
        {
        }
    }
}
