/*
 * Defines the grid agenda for project records. It overrides AgendaGrid members to supply the name
 * of the load procedure, the object name used for history, and the edit form type. It also
 * supplies a factory for a session-bound business object and two column maps. The display map ties
 * each field key to the caption shown in the grid. The SQL map ties a wider set of keys to columns
 * qualified by the HL alias, so every captioned key also has a column, but some columns have no
 * caption. AgendaProjekt derives from this class and changes only the edit form.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Base of AgendaProjekt; everything set here except the edit form type also applies to that
    /// subclass.
    /// </summary>
    public class AgendaProjektGen : AgendaGrid
    {
        #region COnstructor
        /// <summary>
        /// Builds the agenda from an IDefiniceAgendy definition and passes it straight to
        /// AgendaGrid.
        /// </summary>
        public AgendaProjektGen(IDefiniceAgendy agenda)
            : base(agenda)
        { }

        /// <summary>
        /// Forwards the PraAgenda.NoInitializeEnum value to the base unchanged; what the base does
        /// with it is decided there.
        /// </summary>
        public AgendaProjektGen(CYVETO.MileRio.PraAgenda.NoInitializeEnum ee)
            : base(ee)
        { }

        /// <summary>
        /// Constructor for an agenda placed under a parent PraAgenda: the additional-parameter
        /// Hashtable, agenda ID, XML identifier and heading all go to the base unchanged.
        /// </summary>
        public AgendaProjektGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy,
                                string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {}
        #endregion Constructor

        #region Virtual members
        /// <summary>
        /// A constant, so every instance of this agenda loads its rows through the same procedure.
        /// </summary>
        public override string ProceduraProNacteni
        {
            get
            {
                return "_eProjekt";
            }
        }
		
        #endregion
        #region Get maps
        /// <summary>
        /// Builds a new dictionary on each call, so callers can't share or change a cached map.
        /// Dictionary.Add throws ArgumentException on a repeated key, so each key may appear only
        /// once. It holds 25 entries, while SetSQLColumnMapping registers 42. Keys such as typ,
        /// dispBilance, zacatek, konec, stav and the hash columns are mapped to SQL but get no
        /// caption here.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            ret.Add("cisloZadosti",                         "Číslo žádosti");
            ret.Add("cisloEDS",                             "Ident. č. EDS");
            // The key strukturalniFond is shown under the EIS identifier caption. The key, not the
            // caption, links it to HL.strukturalniFond, so renaming the key means changing both
            // maps.
            ret.Add("strukturalniFond",                     "Ident. č. EIS");
            ret.Add("rok",                                  "Rok");
            ret.Add("priorita",                             "Priorita správce titulu");
            ret.Add("prioritaII",                           "Priorita správce titulu II");
            ret.Add("nazev",                                "Název");
            ret.Add("ulice",                                "Ulice");
            ret.Add("cisloEvidencni",                       "č.e.");
            ret.Add("cisloPopisne",                         "č.p.");
            ret.Add("cisloOrientacni",                      "č.o.");
            ret.Add("obec",                                 "Obec");
            ret.Add("dorucovaciPosta",                      "Doručovací pošta");
            ret.Add("linie",                                "Liniová stavba");
            ret.Add("psc",                                  "PSČ / Postcode");
            ret.Add("formaDotace",                          "Forma poskytnutí dotace");
            ret.Add("datumVypracovani",                     "Vypracováno");
            ret.Add("datumZapisu",                          "Poslední změna");
            ret.Add("vypracoval",                           "Do aplikace založil");
            ret.Add("vstupNaZaklade",                       "Na základě");
            ret.Add("individualni",                         "Dotace");
            ret.Add("vychoziRokIndikatoru",                 "Výchozí rok indikátoru");
            ret.Add("cilovyRokIndikatoru",                  "Cílový rok indikátoru");
            ret.Add("kurzPrijeti",                          "Kurz");
            ret.Add("deMinimis",                            "De minimis");

			return ret;
        }
        /// <summary>
        /// Registers 42 keys, each bound to the same-named column under the HL alias. All 25 keys
        /// captioned in GetColumnMapping appear here, and a key renamed in one map must be renamed
        /// in the other to keep its caption.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            base.SetSQLColumnMappingGrid("typ",                             "HL.typ");
            base.SetSQLColumnMappingGrid("cisloZadosti",                    "HL.cisloZadosti");
            base.SetSQLColumnMappingGrid("cisloEDS",                        "HL.cisloEDS");
            base.SetSQLColumnMappingGrid("strukturalniFond",                "HL.strukturalniFond");
            base.SetSQLColumnMappingGrid("rok",                             "HL.rok");
            base.SetSQLColumnMappingGrid("priorita",                        "HL.priorita");
            base.SetSQLColumnMappingGrid("prioritaII",                      "HL.prioritaII");
            base.SetSQLColumnMappingGrid("dispBilance",                     "HL.dispBilance");
            base.SetSQLColumnMappingGrid("nazev",                           "HL.nazev");
            base.SetSQLColumnMappingGrid("typDokumentu",                    "HL.typDokumentu");
            base.SetSQLColumnMappingGrid("ulice",                           "HL.ulice");
            base.SetSQLColumnMappingGrid("cisloEvidencni",                  "HL.cisloEvidencni");
            base.SetSQLColumnMappingGrid("cisloPopisne",                    "HL.cisloPopisne");
            base.SetSQLColumnMappingGrid("cisloOrientacni",                 "HL.cisloOrientacni");
            base.SetSQLColumnMappingGrid("obec",                            "HL.obec");
            base.SetSQLColumnMappingGrid("dorucovaciPosta",                 "HL.dorucovaciPosta");
            base.SetSQLColumnMappingGrid("linie",                           "HL.linie");
            base.SetSQLColumnMappingGrid("psc",                             "HL.psc");
            base.SetSQLColumnMappingGrid("formaDotace",                     "HL.formaDotace");
            base.SetSQLColumnMappingGrid("datumVypracovani",                "HL.datumVypracovani");
            base.SetSQLColumnMappingGrid("datumZapisu",                     "HL.datumZapisu");
            base.SetSQLColumnMappingGrid("vypracoval",                      "HL.vypracoval");
            base.SetSQLColumnMappingGrid("vstupNaZaklade",                  "HL.vstupNaZaklade");
            base.SetSQLColumnMappingGrid("individualni",                    "HL.individualni");
            base.SetSQLColumnMappingGrid("vychoziRokIndikatoru",            "HL.vychoziRokIndikatoru");
            base.SetSQLColumnMappingGrid("cilovyRokIndikatoru",             "HL.cilovyRokIndikatoru");
            base.SetSQLColumnMappingGrid("kurzPrijeti",                     "HL.kurzPrijeti");
            base.SetSQLColumnMappingGrid("kurzPrislibu",                    "HL.kurzPrislibu");
            base.SetSQLColumnMappingGrid("kurzRozhodnuti",                  "HL.kurzRozhodnuti");
            base.SetSQLColumnMappingGrid("kurzVyhodnoceni",                 "HL.kurzVyhodnoceni");
            base.SetSQLColumnMappingGrid("deMinimis",                       "HL.deMinimis");
            base.SetSQLColumnMappingGrid("zacatek",                         "HL.zacatek");
            base.SetSQLColumnMappingGrid("konec",                           "HL.konec");
            base.SetSQLColumnMappingGrid("projektEDS",                      "HL.projektEDS");
            base.SetSQLColumnMappingGrid("evidCis",                         "HL.evidCis");
            base.SetSQLColumnMappingGrid("rezerva1",                        "HL.rezerva1");
            base.SetSQLColumnMappingGrid("rezerva2",                        "HL.rezerva2");
            base.SetSQLColumnMappingGrid("stav",                            "HL.stav");
            base.SetSQLColumnMappingGrid("ptyp",                            "HL.ptyp");
            base.SetSQLColumnMappingGrid("unqCisloEDS",                     "HL.unqCisloEDS");
            base.SetSQLColumnMappingGrid("hashIISSP",                       "HL.hashIISSP");
            base.SetSQLColumnMappingGrid("hashbyteCol",                     "HL.hashbyteCol");

        }
        #endregion
        /// <summary>
        /// Returns frmProjektTest; AgendaProjekt overrides this to open frmProjekt instead.
        /// </summary>
        public override Type GetTypeOfEditForm()
        {
            return typeof(frmProjektTest);
        }
        /// <summary>
        /// Creates a new cProjekt bound to the current session's ID on every call, so no instance
        /// is reused between calls.
        /// </summary>
        public override SmallBaseObject GetBusinessObject()
        {
            return new cProjekt(Session.Current.ID);
        }

        /// <summary>
        /// Used for history lookups; this differs from the load procedure name returned by
        /// ProceduraProNacteni.
        /// </summary>
        public override string SQLObjectNameProHistorii
        {
            get { return "isp_eProjekt"; }
        }
    }
}
