/*
 * Configures an AgendaGrid for the records loaded by the procedure with the "_eIndikator" suffix.
 * SetSQLColumnMapping maps thirteen grid columns onto HL-qualified SQL columns. GetColumnMapping
 * adds no captions. GetBusinessObject hands out a new cIndikator tied to the current session. The
 * constructors forward to the base unchanged, and the history object name repeats the "isp" prefix
 * plus the same suffix.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Controls;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaIndikatorGen : AgendaGrid
    {
        #region Projektové proměnné
        /// <summary>
        /// Backing store for EProjekt_id, written and read only through that property.
        /// </summary>
        private DBGuid eProjekt_id;
        #endregion
        #region Konstruktory

        public AgendaIndikatorGen(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaIndikatorGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }
        public AgendaIndikatorGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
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
                // With the "isp" prefix this yields "isp_eIndikator", matching
                // SQLObjectNameProHistorii.
                return "_eIndikator";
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
        /// Returns an empty dictionary, so this class defines no captions for any of its mapped
        /// columns.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            return result;
        }

        /// <summary>
        /// Grid column names on the left must match the names used elsewhere for these columns;
        /// each maps to the same-named column under the HL alias.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            this.SetSQLColumnMappingGrid("cislo", "HL.cislo");
            this.SetSQLColumnMappingGrid("poradoveCislo", "HL.poradoveCislo");
            this.SetSQLColumnMappingGrid("indikator", "HL.indikator");
            this.SetSQLColumnMappingGrid("typIndikatoru", "HL.typIndikatoru");
            this.SetSQLColumnMappingGrid("zdroj", "HL.zdroj");
            this.SetSQLColumnMappingGrid("jednotka", "HL.jednotka");
            this.SetSQLColumnMappingGrid("vychoziHodnota", "HL.vychoziHodnota");
            this.SetSQLColumnMappingGrid("cilovaHodnota", "HL.cilovaHodnota");
            this.SetSQLColumnMappingGrid("datumCile", "HL.datumCile");
            this.SetSQLColumnMappingGrid("zavaznost", "HL.zavaznost");
            this.SetSQLColumnMappingGrid("minHodnota", "HL.minHodnota");
            this.SetSQLColumnMappingGrid("maxHodnota", "HL.maxHodnota");
            this.SetSQLColumnMappingGrid("jednotkovaCena", "HL.jednotkovaCena");
        }

        #region Virtuální funkce

        public override SmallBaseObject GetBusinessObject()
        {
            // A new cIndikator is built on every call from the current session ID.
            return new cIndikator(CYVETO.MileRio.Session.Current.ID);
        }

        public override string SQLObjectNameProHistorii
        {
            get
            {
                // Same text as "isp" plus the ProceduraProNacteni suffix.
                return "isp_eIndikator";
            }
        }
        #endregion
    }
}
