/*
 * Sets up a project list agenda: it names the source the base grid loads from, maps data columns
 * to Czech headers, opens the detail as read-only and builds a tabbed detail view. SestavDetailX
 * takes the tab container from the base, or creates one and links it to the list grid for
 * synchronisation, then adds eight child grids. Each child grid comes from its own virtual
 * factory. The factory pairs field names with header titles by position and passes two column
 * names to the grid form. A subclass can override any factory, the mapping or the menu without
 * touching the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;


using CYVETO.MileRio;
using CYVETO.EDS.Base;

using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Holds no state of its own; every override builds its result fresh on each call.
    /// </summary>
    public class AgendaProjektWPFGen : AgendaGrid
    {
        public AgendaProjektWPFGen(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaProjektWPFGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }
        public AgendaProjektWPFGen(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }

        /// <summary>
        /// Fixed name of the list source that the overridden base property exposes; the keys in
        /// GetColumnMapping must match the columns it delivers.
        /// </summary>
        public override string ProceduraProNacteni
        { get { return "_eProjektGrid"; } }
        /// <summary>
        /// Keys are data column names and values are displayed headers. A new dictionary is
        /// returned on each call, so AgendaProjektWPF can change an entry without affecting other
        /// instances.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping() {
            return new Dictionary<string, string> {
			{ "kodTypProjektu", "Typ projektu" },
			{ "cisloZadosti", "Číslo žádosti" },
			{ "cisloEDS", "Identifikační číslo" },
			{ "nazev", "Název projektu" },
			{ "IC", "IČ" },
			{ "ucastnik", "Název účastníka programu" },
			{ "kodFunkceStatu1u", "Titul" },
			{ "popisFunkceStatu1u", "Název titulu" },
			{ "kodFunkceStatu2u", "Subtitul" },
			{ "popisFunkceStatu2u", "Název subtitulu" },
			{ "kodFunkceStatu", "Podmnožina subtitulu" },
			{ "popisFunkceStatu", "Název podmnožiny" },
			{ "mistoRealizace", "Místo realizace" },
			{ "kodPrioritaProjektu", "Priorita projektu"},
			{ "kodKapitola", "Kapitola" },
			{ "stredisko", "Středisko" },
			{ "datumZapisu", "Datum zápisu" },
			{ "datumVypracovani", "Datum vypracování" },
			{ "priorita", "Priorita" },
			{ "prioritaII", "Priorita II" },
			{ "kodCinnosti", "Kód výkonové struktury" },
			{ "popisCinnosti", "Název výkonové struktury" },
			{ "kodUzemi", "Kód okresu" },
			{ "nazevUzemi", "Název okresu" },
			{ "zacatek", "Začátek financování" },
			{ "konec", "Konec financování" },
			{ "financovanoLetos", "Financováno" }
            };
        }
        protected override void SetSQLColumnMapping() {
            
        }
        // detail
        public override Type GetTypeOfEditForm() {
            return typeof(PanelZakladniInfoWPF);
        }
        /// <summary>
        /// Takes the form the base class builds and switches it to read-only before returning it,
        /// so every detail opened from this agenda can only be viewed.
        /// </summary>
        public override IDetailForm GetEditForm()
        {
            IDetailForm detail = base.GetEditForm();
            detail.SetReadOnly(true);
            return detail;
        }

        /// <summary>
        /// headerMapping and headerTitle are matched by index, so both arrays must keep the same
        /// length and order; here there are eight of each. Adding a field without a title in the
        /// same place shifts every later header.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabIdentifikatory() {
            string tabName = "_eIndikator";
            var headerMapping = new string[] {
                    "poradoveCislo",
                    "indikator",
                    "typIndikatoru",
                    "zdroj",
                    "jednotka",
                    "vychoziHodnota",
                    "cilovaHodnota",
                    "datumCile"
                };
            var headerTitle = new string[] {
					"Kód řádku",
					"Název indikátoru",
                    "Typ indikátoru",
					"Zdroj",
					"Měrná jednotka",
					"Výchozí hodnota",
					"Cílová hodnota",
					"Datum cílové hodnoty",
				};

            // "id" and "eProjekt_ID" are the two column names given to the grid; the limits,
            // documentation and bank tabs pass "idObjektu" as the second one instead.
            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "eProjekt_ID");
        }
        /// <summary>
        /// Six field names and six titles, again paired by position.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabTerminy() {
            string tabName = "_eHarmonogramGrid";
            var headerMapping = new string[] {
                    "kodRadku",
                    "popisRadku",
                    "datumZahajeni",
                    "datumUkonceni",
                    "zavaznostDatumZahajeni",
                    "zavaznostDatumUkonceni"
                };
            var headerTitle = new string[] {
					"Kód řádku",
					"Název termínu",
					"Termín zahájení",
                    "Termín ukončení",
					"Závaznost zahájení",
					"Závaznost ukončení",
				};

            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "eProjekt_ID");
        }
        /// <summary>
        /// Seven fields and seven titles; minHodnota and maxHodnota are shown under the short
        /// titles Min and Max.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabParametry() {
            string tabName = "_eParametr";
            var headerMapping = new string[] {
                    "poradoveCislo",
                    "parametr",
                    "jednotka",
                    "hodnota",
                    "zavaznost",
                    "minHodnota",
                    "maxHodnota"
                };
            var headerTitle = new string[] {
					"Kód řádku",
					"Název parametru",
                    "Měrná jednotka",
                    "Hodnota",
                    "Závaznost",
                    "Min",
                    "Max",
				};

            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "eProjekt_ID");
        }
        /// <summary>
        /// A one-column grid; both arrays hold a single entry.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabCil() {
            string tabName = "_eCil";
            var headerMapping = new string[] {
                    "cil"
                };
            var headerTitle = new string[] {
					"Cíl"
				};

            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "eProjekt_ID");
        }
        /// <summary>
        /// Nine fields and nine titles paired by position.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabLimity() {
            string tabName = "_eLimitPrikazGrid";
            var headerMapping = new string[] {
                "cisloJednaci",
                    "datumSchvaleni",
                    "datumUlozeni",
                    "limitLong",
                    "castka",
                    "rok",
                    "cisloEDS",
                    "stavZablokovani",
                    "variabilniSymbol"
                };
            var headerTitle = new string[] {
					"Číslo jednací",
					"Datum a čas schválení",
                    "Datum uložení",
					"Typ dokumentu",
					"Částka celkem",
					"Rok",
                    "Evidenční číslo",
                    "Zrušeno",
                    "Variabilní symbol"
				};

            // Uses "idObjektu" rather than "eProjekt_ID" as the second column name, unlike the
            // indicator, term, parameter, goal and balance tabs.
            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "idObjektu");
        }
        /// <summary>
        /// Eleven fields and eleven titles paired by position.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabRidiciDokumentace() {
            string tabName = "_eRidiciDokumentaceGrid";
            var headerMapping = new string[] {
					"rok",
					"poradi",
					"cisloJednaci",
					"popis",
					"dotaceLong",
					"vypracoval",
                    "platnyProVyhodnoceni",
                    "identifikacniCisloEDS",
                    "datumSchvaleni",
					"cisloMF",
					"datumSchvaleniMF"
				};
            var headerTitle = new string[] {
					"Rok vydání",
                    "Pořadové číslo",
					"Číslo jednací",
					"Typ dokumentu",
					"Typ financování",
					"Dokument vydal",
                    "Platný",
                    "Identifikační číslo",
                    "Datum schválení",
					"Číslo jednací MF",
					"Datum schválení MF"
				};

            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "idObjektu");
        }
        /// <summary>
        /// Seventeen fields and seventeen titles paired by position. This grid is the only one that
        /// also sets column totals.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabBankaImportExport() {
            string tabName = "_eLimitPrikazPrehledBankyGrid";
            var headerMapping = new string[] {
					"doklad",
					"smer",
					"cisloJednaci",
					"datumSchvaleni",
					"datumUlozeni",
					"rok",
					"kodRadku",
					"kodDruhoveTrideni",
					"spolufinancovani",
					"kodZdrojFin",
					"ZdrojFinancovani",
					"castka",                    
					"Zustatek",
					"stavZablokovani",
					"poradiCerpaniRadku",
					"id_platby",
					"stavPlatby"
				};
            var headerTitle = new string[] {
					"Limit/Příkaz",
					"Pohyb",
					"Číslo jednací",
					"Datum a čas schválení",
                    "Datum uložení",
					"Rok",
					"Kód řádku",
					"Druhové tř.",
					"Spolufinancování",
                    "KodZdrojFin",
                    "ZdrojFinancovani",
					"Částka",					
                    "Zůstatek",
					"Zrušeno",
					"Pořadí čerpání",
					"ID platby",
					"Stav platby"
				};
            // The form is kept in a variable because the aggregate columns are set after
            // construction and before it is returned.
            CYVETO.XAMLControls.Agendy.frmGridSeznam f= new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "idObjektu");
            // The keys must match entries in headerMapping exactly, including case, so "Zustatek"
            // keeps its capital letter. Both columns are totalled with SummaryType.Sum.
            f.CYVETOAggregateColumns = new Dictionary<string, SummaryType>
            {
                {"castka",SummaryType.Sum},
                {"Zustatek",SummaryType.Sum}
            };
            return f;
        }
        /// <summary>
        /// Thirty-three fields and thirty-three titles. The order matters most here, because five
        /// of the titles are computed.
        /// </summary>
        protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getProjektDetailTabInvesticniBilance() {
            string tabName = "_eBilanceGrid";
            var headerMapping = new string[] {
				"kodRadku",
				"popis",
				"kodPolozky",
				"nazevPolozky",
				"kodOdvetvi",
				"nazevOdvetvi",
				"kodZdroj",
				"nazevZdroj",
				"kodUcel",
				"nazevUcel",
				"kodUcelovyZnak",
				"popisUcelovehoZnaku",
				"spolufinancovani",
                "castkar_2",
                "castkar_1",
				"schvaleny",
				"upraveny",
				"dokumentace",
				"castkar",
				"skutecnostRoku",
				"castkar1",
				"castkar2",
				"castkar3",
				"castkar4",
				"castkar5",
				"datzap",
				"celkem",
				"skutecnostProjektu",
				"prevodDoAgregace",
				"odvodDoSR",
                "zavaznost",
                "minHodnota",
                "maxHodnota"
            };
            // The five future-year headers count on from the current year.
            int prom = cIsprofinMain_Proxy.vratRok(Session.Current.ID);
            // The computed titles sit at indexes 20 to 24, matching castkar1 to castkar5 in
            // headerMapping. If the year returned is Y, the header over castkar1 reads Y+1 and the
            // one over castkar5 reads Y+5. The year is fetched on every call with the current
            // session ID, so the headers follow that session.
            var headerTitle = new string[] {
				"Kód",
				"Popis",
				"Kód položky",
				"Název položky",
				"Kód odvětví",
				"Název odvětví",
				"Kód IISSP Zdroj",
				"Název IISSP Zdroj",
				"Kód IISSP Účel",
				"Název IISSP Účel",
				"Účelový znak",
				"Název účelového znaku",
				"Typ výdaje SR",
				"Do - dodělěj!",
				"dodělej",
				"Schvál.r.",
		    	"Uprav.r.",
				"Dokumentace",
				"Návrh - dodělej",
				"Skutečnost",
				(prom+1).ToString(),
				(prom+2).ToString(),
				(prom+3).ToString(),
				(prom+4).ToString(),
				(prom+5).ToString(),
				"Datum",
				"Celkem",
				"Skut. projektu v Kč",
				"Do agregace",
				"Odvod SR",
                "Závaznost",
                "Min. hodnota",
                "Max. hodnota"
            };
            return new CYVETO.XAMLControls.Agendy.frmGridSeznam(tabName, headerMapping, headerTitle, false, "id", "eProjekt_ID");
        }

        /// <summary>
        /// Tabs appear in the order they are added. Each factory returns a new form on every call,
        /// so overriding one factory changes only its own tab.
        /// </summary>
        public override object SestavDetailX()
        {
            // The cast throws InvalidCastException if the base returns a non-null object of
            // another type; a null result passes the cast and is handled below.
            var zalozky = (CYVETODetailTabProAgendu)base.SestavDetailX();
            // When the base supplies no container, one is created around an indicators form and
            // set as the list grid's synchronisation object. Seznam must implement
            // IDataGridProAgendu, or the cast throws.
            if (zalozky == null)
            {
                zalozky = new CYVETODetailTabProAgendu(this.getProjektDetailTabIdentifikatory());
                ((IDataGridProAgendu)Seznam).ObjektProSynchronizaci = zalozky;
            }

            // This runs for both a container from the base and a newly created one, so the eight
            // tabs are always added.
            zalozky.AddFormAsTabPage(this.getProjektDetailTabIdentifikatory(), "Indikátory");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabTerminy(), "Termíny");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabParametry(), "Parametry");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabCil(), "Cíl");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabLimity(), "Limity");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabRidiciDokumentace(), "Řídící dokumentace");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabBankaImportExport(), "Banka Export-import, jen CYVETO účty");
            zalozky.AddFormAsTabPage(this.getProjektDetailTabInvesticniBilance(), "Investiční bilance");
            return zalozky;
        }

        /// <summary>
        /// Builds a general menu bound to this agenda and lets it fill in its items automatically
        /// before returning it.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu() {
            CYVETOObecneMenu m = new CYVETOObecneMenu(this);
            m.AutomatickyVyplnPolozky();
            return m;
        }
    }
}
