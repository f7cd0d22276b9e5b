/*
 * Configures an AgendaGrid for the records loaded by the procedure with the "_eParametr" suffix.
 * SetSQLColumnMapping maps nine grid columns, hashbyteCol among them, onto HL-qualified SQL
 * columns. GetColumnMapping contributes no captions. GetBusinessObject creates a cParametr for the
 * current session on each call. The constructors pass through to the base, and the history name is
 * the "isp" prefix joined to the suffix.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Controls;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Zobrazení editoru
    /// </summary>
    public class AgendaParametrGen : AgendaGrid
    {

        #region Projektové proměnné
        /// <summary>
        /// Backing store for EProjekt_id; the setter stores any value as given.
        /// </summary>
        private DBGuid eProjekt_id;
        #endregion
        #region Konstruktory

        public AgendaParametrGen(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaParametrGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }
        public AgendaParametrGen(PraAgenda nadAgenda, Hashtable addp,
        string IDAgendy, string idForXML, string nadpisNadAgendou)
        : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }
        #endregion

        #region Připojení ke koncové proceduře

        /// <summary>
        /// Konce názvu procedur, které slouží k načtení dat pro agendu.
        /// <para>Doplňuje se do prefixu "isp" a jména procedury se nastavuje vlastností ProceduraProNacteni.</para>
        /// </summary>
        public override string ProceduraProNacteni
        {
            get
            {
                // Prefixed with "isp" this gives "isp_eParametr", the value of
                // SQLObjectNameProHistorii.
                return "_eParametr";
            }
        }

        #region dataproperty

        /// <summary>
        /// ID nadřízeného projektu
        /// </summary>
        public DBGuid EProjekt_id
        {
            get
            {
                return this.eProjekt_id;
            }
            set
            {
                this.eProjekt_id = value;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// A new, empty dictionary on each call; no grid column receives a caption from here.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            return result;
        }

        /// <summary>
        /// Each grid column name is bound to the identically named column under the HL alias; a
        /// name used here but misspelled elsewhere would not line up.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            this.SetSQLColumnMappingGrid("cislo", "HL.cislo");
            this.SetSQLColumnMappingGrid("poradoveCislo", "HL.poradoveCislo");
            this.SetSQLColumnMappingGrid("parametr", "HL.parametr");
            this.SetSQLColumnMappingGrid("jednotka", "HL.jednotka");
            this.SetSQLColumnMappingGrid("hodnota", "HL.hodnota");
            this.SetSQLColumnMappingGrid("zavaznost", "HL.zavaznost");
            this.SetSQLColumnMappingGrid("minHodnota", "HL.minHodnota");
            this.SetSQLColumnMappingGrid("maxHodnota", "HL.maxHodnota");
            // Mapped like the data columns, although it has no caption.
            this.SetSQLColumnMappingGrid("hashbyteCol", "HL.hashbyteCol");
        }

        #region Virtuální funkce

        public override SmallBaseObject GetBusinessObject()
        {
            // Builds a fresh cParametr from the ID of the session current at the time of the call.
            return new cParametr(CYVETO.MileRio.Session.Current.ID);
        }

        public override string SQLObjectNameProHistorii
        {
            get
            {
                // Matches "isp" plus the suffix returned by ProceduraProNacteni.
                return "isp_eParametr";
            }
        }
        #endregion
    }
}
