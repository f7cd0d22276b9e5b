/*
 * Configures an AgendaGrid for the records loaded by the procedure with the "_ePoznamka" suffix.
 * SetSQLColumnMapping binds three grid columns to HL-qualified SQL columns. GetColumnMapping
 * supplies no captions. GetBusinessObject creates a cPoznamka for the current session. The
 * constructors forward to the base unchanged, and the history name is "isp" plus the same suffix.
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
    public class AgendaPoznamkaGen : AgendaGrid
    {

        #region Projektové proměnné
        /// <summary>
        /// Backing store for EProjekt_id with no checks on assignment.
        /// </summary>
        private DBGuid eProjekt_id;
        #endregion
        #region Konstruktory

        public AgendaPoznamkaGen(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaPoznamkaGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }
        public AgendaPoznamkaGen(PraAgenda nadAgenda, Hashtable addp,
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
                // Joined to "isp" this becomes "isp_ePoznamka", the same as
                // SQLObjectNameProHistorii.
                return "_ePoznamka";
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
        /// Returns an empty dictionary, so none of the three mapped columns gets a caption here.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            return result;
        }

        /// <summary>
        /// Grid names poradoveCislo, poznamka and hashbyteCol each map to the column of the same
        /// name under the HL alias.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            this.SetSQLColumnMappingGrid("poradoveCislo", "HL.poradoveCislo");
            this.SetSQLColumnMappingGrid("poznamka", "HL.poznamka");
            this.SetSQLColumnMappingGrid("hashbyteCol", "HL.hashbyteCol");
        }

        #region Virtuální funkce

        public override SmallBaseObject GetBusinessObject()
        {
            // Every call returns a new cPoznamka bound to the current session ID.
            return new cPoznamka(CYVETO.MileRio.Session.Current.ID);
        }

        public override string SQLObjectNameProHistorii
        {
            get
            {
                // Spelled as "isp" plus the ProceduraProNacteni suffix.
                return "isp_ePoznamka";
            }
        }
        #endregion
    }
}
