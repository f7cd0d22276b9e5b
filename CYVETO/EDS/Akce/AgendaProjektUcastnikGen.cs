/*
 * Configures an AgendaGrid for the records loaded by the procedure with the "_eProjektUcastnik"
 * suffix. SetSQLColumnMapping binds thirty-six grid columns to HL-qualified SQL columns, and
 * GetColumnMapping gives captions to two of them. Unlike the sibling agendas, it also names
 * frmProjektUcastnik as the form type used for editing. GetBusinessObject creates a
 * cProjektUcastnik for the current session on each call. The constructors forward to the base
 * unchanged, and the history object name is the "isp" prefix joined to the same suffix.
 */
using CYVETO.MileRio;
using System;
using System.Collections.Generic;
using System.Collections;

namespace CYVETO.EDS.Akce
{
    public class AgendaProjektUcastnikGen : AgendaGrid
    {
        #region Projektové proměnné
        /// <summary>
        /// Backing store for EProjekt_id; it is only read and written through that property.
        /// </summary>
        private DBGuid eProjekt_id;
        #endregion

        #region Konstruktory

        /// <summary>
        /// Passes the agenda definition straight to AgendaGrid; the concrete AgendaProjektUcastnik
        /// uses only this constructor.
        /// </summary>
        public AgendaProjektUcastnikGen(IDefiniceAgendy agenda) : base(agenda) { }

        public AgendaProjektUcastnikGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }

        /// <summary>
        /// Forwards the parent agenda, the extra parameter table, the agenda ID, the XML ID and the
        /// heading to the base unchanged.
        /// </summary>
        public AgendaProjektUcastnikGen(PraAgenda nadAgenda, Hashtable addp,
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
                // With the "isp" prefix this yields "isp_eProjektUcastnik", the string
                // SQLObjectNameProHistorii returns.
                return "_eProjektUcastnik";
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
        /// Builds a new dictionary on each call; Add throws if a key is repeated, and only keys
        /// spelled as in SetSQLColumnMapping land on a mapped column.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            // Only ulice and cisloEvidencni receive captions here; the remaining mapped columns
            // get none from this method.
            result.Add("ulice", "Ulice");
            result.Add("cisloEvidencni", "Číslo evidenční");
            return result;
        }

        /// <summary>
        /// Each of the thirty-six grid column names is bound to the same-named column under the HL
        /// alias, so renaming a column means changing both strings.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            this.SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");
            this.SetSQLColumnMappingGrid("ulice", "HL.ulice");
            this.SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            this.SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            this.SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
            this.SetSQLColumnMappingGrid("psc", "HL.psc");
            this.SetSQLColumnMappingGrid("obec", "HL.obec");
            this.SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            this.SetSQLColumnMappingGrid("iC", "HL.iC");
            this.SetSQLColumnMappingGrid("dIC", "HL.dIC");
            this.SetSQLColumnMappingGrid("iCZahranici", "HL.iCZahranici");
            this.SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");
            this.SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");
            this.SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
            this.SetSQLColumnMappingGrid("titulPred", "HL.titulPred");
            this.SetSQLColumnMappingGrid("titulZa", "HL.titulZa");
            this.SetSQLColumnMappingGrid("ucet", "HL.ucet");
            this.SetSQLColumnMappingGrid("kodBanky", "HL.kodBanky");
            this.SetSQLColumnMappingGrid("iban", "HL.iban");
            this.SetSQLColumnMappingGrid("swift", "HL.swift");
            this.SetSQLColumnMappingGrid("kontakt", "HL.kontakt");
            this.SetSQLColumnMappingGrid("kontaktTelefon", "HL.kontaktTelefon");
            this.SetSQLColumnMappingGrid("kontaktFax", "HL.kontaktFax");
            this.SetSQLColumnMappingGrid("kontaktEmail", "HL.kontaktEmail");
            this.SetSQLColumnMappingGrid("statutar", "HL.statutar");
            this.SetSQLColumnMappingGrid("statutarFunkce", "HL.statutarFunkce");
            this.SetSQLColumnMappingGrid("statutarTelefon", "HL.statutarTelefon");
            this.SetSQLColumnMappingGrid("statutarFax", "HL.statutarFax");
            this.SetSQLColumnMappingGrid("statutarEmail", "HL.statutarEmail");
            this.SetSQLColumnMappingGrid("datumZapisu", "HL.datumZapisu");
            // Mapped like every other column; the value is read from HL.eProjektNotNull as it
            // stands.
            this.SetSQLColumnMappingGrid("eProjektNotNull", "HL.eProjektNotNull");
            this.SetSQLColumnMappingGrid("rezerva1", "HL.rezerva1");
            this.SetSQLColumnMappingGrid("rezerva2", "HL.rezerva2");
            this.SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");
            this.SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");
            // The last mapping, following the same pattern as the other agendas' hashbyteCol
            // entries.
            this.SetSQLColumnMappingGrid("hashbyteCol", "HL.hashbyteCol");
        }

        #region Běžné metody
        
        /// <summary>
        /// Vrací typ formu nastavený pro editaci do agendy
        /// </summary>
        /// <returns>frmProjektUcastnik</returns>
        public override Type GetTypeOfEditForm()
        {
            // A Type is returned rather than an instance, so the caller decides when to create the
            // form and with which arguments.
            return typeof(frmProjektUcastnik);
        }
        #endregion
        #region Virtuální funkce

        public override SmallBaseObject GetBusinessObject()
        {
            // A new cProjektUcastnik is created on every call from the ID of the session current
            // at that time.
            return new cProjektUcastnik(CYVETO.MileRio.Session.Current.ID);
        }

        public override string SQLObjectNameProHistorii
        {
            get
            {
                // Equals "isp" plus the suffix from ProceduraProNacteni.
                return "isp_eProjektUcastnik";
            }
        }

        #endregion
    }
}
