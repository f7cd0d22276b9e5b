/*
 * Configures a participant list grid on top of AgendaGrid by overriding the hooks the base class
 * calls. ProceduraProNacteni names the load procedure, and the same 30 property names then drive
 * two maps: GetColumnMapping gives each one its column caption, and SetSQLColumnMapping ties it to
 * a column under the HL prefix. GetTypeOfEditForm picks the panel that edits a row,
 * GetBusinessObject supplies a fresh object for refreshing values, and SQLObjectNameProHistorii
 * names the object used for the history view. The class holds no state of its own apart from the
 * EProjekt_id value.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Every member below is an override or a pass-through constructor, so what the grid does at
    /// run time is decided by the order in which AgendaGrid calls these hooks.
    /// </summary>
    public class AgendaProjektUcastnikTestGen : CYVETO.MileRio.AgendaGrid
    {
        #region konstruktoru
        public AgendaProjektUcastnikTestGen(CYVETO.MileRio.IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        public AgendaProjektUcastnikTestGen(CYVETO.MileRio.PraAgenda.NoInitializeEnum ee) : base(ee) { }

        public AgendaProjektUcastnikTestGen(CYVETO.MileRio.PraAgenda nadAgenda,
                                            System.Collections.Hashtable addp,
                                            string IDAgendy,
                                            string idForXML,
                                            string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Název procedury pro načtení dat. Overridovana property.
        /// </summary>
        public override string ProceduraProNacteni
        {
            // Passed to the base grid as the name of the procedure that loads the rows; the
            // history view uses a separate, prefixed name further down.
            get { return "_eProjektUcastnik"; }
        }

        private CYVETO.MileRio.DBGuid eProjekt_id;
        public CYVETO.MileRio.DBGuid EProjekt_id
        {
            get { return eProjekt_id; }
            set { eProjekt_id = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Vraci mapping mezi nazvy properties a popisky, ktere se budou zobrazovat ve sloupcich DataGridu.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, string> GetColumnMapping()
        {
            // Keys are property names and must be unique, or building the dictionary throws
            // ArgumentException. Values may repeat: the kontakt and statutar groups both use
            // "Telefon", "Fax" and "E-mail", so those captions alone do not tell the two groups
            // apart. Any key added here needs a matching SetSQLColumnMappingGrid call below.
            return new Dictionary<string, string>
            {

                {"obchodniJmeno", "Obchodní jméno"},
                {"ulice", "Ulice"},
                {"cisloEvidencni", "Číslo evidenční"},
                {"cisloPopisne", "Č.p."},
                {"cisloOrientacni", "Č.e."},
                {"psc", "PSČ"},
                {"obec", "Obec"},
                {"dorucovaciPosta", "Doručovací pošta"},
                {"iC", "IČ"},
                {"dIC", "DIČ"},
                {"iCZahranici", "Zahraniční účastník"},
                {"rodneCislo", "RČ"},
                {"prijmeni", "Příjmení"},
                {"jmeno", "Jméno"},
                {"titulPred", "Titul před"},
                {"titulZa", "Titul za"},
                {"ucet", "Bankovní účet"},
                {"iban", "IBAN - pro dotace EU"},
                {"swift", "SWIFT kód - pro dotace EU"},
                {"kontakt", "Kontaktní osoba"},
                {"kontaktTelefon", "Telefon"},
                {"kontaktFax", "Fax"},
                {"kontaktEmail", "E-mail"},
                {"statutar", "Stat. zást. účast"},
                {"statutarFunkce", "Funkce"},
                {"statutarTelefon", "Telefon"},
                {"statutarFax", "Fax"},
                {"statutarEmail", "E-mail"},
                {"platnostOd", "Od:"},
                {"platnostDo", "Do:"}

            };
        }

        /// <summary>
        /// Nastaví jakou chceme použít columnmapping
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            // Same 30 keys in the same order as GetColumnMapping, each mapped to the column of the
            // same name under the HL prefix, for example "psc" to "HL.psc".
            base.SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");
            base.SetSQLColumnMappingGrid("ulice", "HL.ulice");
            base.SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            base.SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            base.SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
            base.SetSQLColumnMappingGrid("psc", "HL.psc");
            base.SetSQLColumnMappingGrid("obec", "HL.obec");
            base.SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            base.SetSQLColumnMappingGrid("iC", "HL.iC");
            base.SetSQLColumnMappingGrid("dIC", "HL.dIC");
            base.SetSQLColumnMappingGrid("iCZahranici", "HL.iCZahranici");
            base.SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");
            base.SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");
            base.SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
            base.SetSQLColumnMappingGrid("titulPred", "HL.titulPred");
            base.SetSQLColumnMappingGrid("titulZa", "HL.titulZa");
            base.SetSQLColumnMappingGrid("ucet", "HL.ucet");
            base.SetSQLColumnMappingGrid("iban", "HL.iban");
            base.SetSQLColumnMappingGrid("swift", "HL.swift");
            base.SetSQLColumnMappingGrid("kontakt", "HL.kontakt");
            base.SetSQLColumnMappingGrid("kontaktTelefon", "HL.kontaktTelefon");
            base.SetSQLColumnMappingGrid("kontaktFax", "HL.kontaktFax");
            base.SetSQLColumnMappingGrid("kontaktEmail", "HL.kontaktEmail");
            base.SetSQLColumnMappingGrid("statutar", "HL.statutar");
            base.SetSQLColumnMappingGrid("statutarFunkce", "HL.statutarFunkce");
            base.SetSQLColumnMappingGrid("statutarTelefon", "HL.statutarTelefon");
            base.SetSQLColumnMappingGrid("statutarFax", "HL.statutarFax");
            base.SetSQLColumnMappingGrid("statutarEmail", "HL.statutarEmail");
            base.SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");
            base.SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");
        }

        /// <summary>
        /// Vrací typ třídy typu 'Panel...'
        /// </summary>
        public override Type GetTypeOfEditForm()
        {
            // Rows of this grid are edited in PanelProjektUcastnikWPF.
            return typeof(PanelProjektUcastnikWPF);
        }

        /// <summary>
        /// Vraci business objekt z agendy. Pouziva se pri refreshi hodnot v agende.
        /// </summary>
        public override CYVETO.MileRio.SmallBaseObject GetBusinessObject()
        {
            // Creates a new object on every call, built from the ID of the current session, so no
            // instance is shared between refreshes.
            return new cProjektUcastnik(CYVETO.MileRio.Session.Current.ID);
        }

        /// <summary>
        /// Jméno procedury (s ohledem na velká a malá písmena) - pro zobrazení historie v gridu
        /// </summary>
        public override string SQLObjectNameProHistorii
        {
            get
            {
                // The casing is kept exactly as written, as the summary above asks, and the name
                // differs from ProceduraProNacteni by its prefix.
                return "isp_eProjektUcastnik";
            }
        }

        #endregion
    }
}
