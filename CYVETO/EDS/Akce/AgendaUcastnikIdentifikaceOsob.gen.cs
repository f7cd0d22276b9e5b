/*
 * Defines a data grid agenda of persons identified as participants: the rows come from the stored
 * procedure named by ProceduraProNacteni, and each grid field key is tied both to a column header
 * and to a qualified SQL column. GetColumnMapping and SetSQLColumnMapping must use the same keys,
 * and every header key here has a matching SQL mapping. Three yes/no or code columns get drop-down
 * filters that are redirected to their raw columns. The detail form type, the business object and
 * the history object name are supplied through overrides, while EProjekt_id holds a project
 * identifier that the derived agenda fills from its parameters.
 */
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
    #region using

	#endregion using

	#region AgendaUcastnikIdentifikaceOsobGen
	///<summary>
    /// Definice agendy cUcastnikIdentifikaceOsob.
    ///</summary>
    public class AgendaUcastnikIdentifikaceOsobGen : AgendaGrid
    {
        /// <summary>
        /// Backing store for EProjekt_id; nothing in this class reads it, and the derived
        /// agenda-view constructor sets it from the "eProjekt_id" entry of its parameter table.
        /// </summary>
        private DBGuid eProjekt_id;
		#region constructor
        /// <summary>
        /// Konstruktor pro zobrazení v ad-hoc prohlížeči.
        /// </summary>
        /// <param name="agenda">Definice agendy</param>
        public AgendaUcastnikIdentifikaceOsobGen( IDefiniceAgendy agenda ) : base( agenda ) {}

        /// <summary>
        /// Konstruktor pro pro dávkové zadávání.
        /// </summary>
        /// <param name="ee">výčet.</param>
        public AgendaUcastnikIdentifikaceOsobGen( NoInitializeEnum ee ) : base( ee ) {}

        /// <summary>
        /// Konstruktor pro zobrazení v agendě.
        /// </summary>
        public AgendaUcastnikIdentifikaceOsobGen( PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base( nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {}		
		#endregion constructor
		               
        #region Propeties
		/// <summary>
        /// Název procedury, která načte data. Název je uveden bez přípony, ta je vždy "SelectForGrid".
        /// </summary>         
        public override string ProceduraProNacteni { get { return "isp_eUcastnikIdentifikaceOsobAgenda"; } }

        /// <summary>
        /// Název parametru (business objektu).
        /// </summary>
        public DBGuid EProjekt_id
        {
            get
            {
                return eProjekt_id;
            }
            set
            {
                eProjekt_id = value;
            }
        }
        #endregion Propeties

        #region GetColumnMapping
        /// <summary>                 
        /// V této metodě jsou definovány hlavičky sloupců, zobrazovaných v datagridu.                
        /// </summary>          
        /// <returns>
        /// Dictionary s definicí, kde klíč se porovnává s hodnotou v poli fieldName,
        /// která byla nastavena v metodě GetFieldTypesMapping, podle kterého se nastavuje chování modulu. 
        /// </returns>
        protected override Dictionary<string, string> GetColumnMapping() 
        {
            // Keys are grid field names, values are the headers shown to the user. A key without
            // an SQL mapping below would have a header but no data source, so add or rename keys
            // in both methods together. The entry "ST_" shows the header text "kodStatu" as it
            // stands.
            return new Dictionary<string, string>() {{"pravnickaOsobaLong", "Právnická osoba"}, {"kodVztahuOsobaUcastnikLong", "Vztah Osoba Účastník"}, {"poradoveCislo", "Pořadové číslo"}, {"statutarniOrganLong", "Statutární orgán"}, {"podil", "Podíl"}, {"ic", "IČ"}, {"dic", "DIČ"}, {"rodneCislo", "Rodné číslo"}, {"datumNarozeni", "Datum narození"}, {"icZahranici", "IČ zahraniční"}, {"obchodniJmeno", "Obchodní jméno"}, {"jmeno", "Jméno"}, {"prijmeni", "Příjmení"}, {"titulPred", "Titul před"}, {"titulZa", "Titul za"}, {"datumVzniku", "Datum vzniku"}, {"datumZaniku", "Datum zániku"}, {"datumZapisu", "Datum zápisu"}, {"datumVymazu", "Datum výmazu"}, {"nazevObce", "Název obce"}, {"dorucovaciPosta", "Doručovací pošta"}, {"ulice", "Ulice"}, {"cisloPopisne", "Číslo popisné"}, {"cisloEvidencni", "Číslo evidenční"}, {"cisloOrientacni", "Číslo orientační"}, {"kodRS", "Kód RS"}, {"nazevRS", "Název RS"}, {"kodKraje", "Kód kraje"}, {"nazevKraje", "Název kraje"}, {"kodVUSC", "Kód VÚSC"}, {"nazevVUSC", "Název VÚSC"}, {"kodOkresu", "Kód okresu"}, {"nazevOkresu", "Název okresu"}, {"kodORP", "Kód ORP"}, {"nazevORP", "Název ORP"}, {"kodPOU", "Kód POU"}, {"nazevPOU", "Název POU"}, {"kodObce", "Kód obce"}, {"kodNadOkresu", "Kód nadř. okresu"}, {"kodStatusObce", "Kód statusu obce"}, {"kodSOP", "Kód SOP"}, {"nazevSOP", "Název SOP"}, {"kodMOP", "Kód MOP"}, {"nazevMOP", "Název MOP"}, {"kodMOMC", "Kód MOMC"}, {"nazevMOMC", "Název MOMC"}, {"kodCastiObce", "Kód části obce"}, {"nazevCastiObce", "Název části obce"}, {"psc", "PSČ"}, {"kodUzemi", "Okres LAU"}, {"kodPravniForma", "Kód právní formy"}, {"ST_", "kodStatu"} };
		}
        #endregion GetColumnMapping

        #region SetSQLColumnMapping
        /// <summary>
        /// Metoda SetSQLColumnMapping() definuje, jaké položky z joinovaných tabulek se mají zobrazit. 
        /// které položky se mají zobrazovat v gridu, které se ukládají do business objektu.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            // Each call binds a grid key to a column qualified by a query alias. Keys ending in
            // "Long" read the plain column, for example "kodVztahuOsobaUcastnikLong" reads
            // HL.kodVztahuOsobaUcastnik; the filters set up in SetFilterTypeMapping refer back to
            // these plain column names.
            SetSQLColumnMappingGrid("kodVztahuOsobaUcastnikLong", "HL.kodVztahuOsobaUcastnik");
            SetSQLColumnMappingGrid("poradoveCislo", "HL.poradoveCislo");
            SetSQLColumnMappingGrid("statutarniOrganLong", "HL.statutarniOrgan");
            SetSQLColumnMappingGrid("podil", "HL.podil");
            SetSQLColumnMappingGrid("ic", "HL.ic");
            SetSQLColumnMappingGrid("dic", "HL.dic");
            SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");
            SetSQLColumnMappingGrid("datumNarozeni", "HL.datumNarozeni");
            SetSQLColumnMappingGrid("icZahranici", "HL.icZahranici");
            SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");
            SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
            SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");
            SetSQLColumnMappingGrid("titulPred", "HL.titulPred");
            SetSQLColumnMappingGrid("titulZa", "HL.titulZa");
            SetSQLColumnMappingGrid("datumVzniku", "HL.datumVzniku");
            SetSQLColumnMappingGrid("datumZaniku", "HL.datumZaniku");
            SetSQLColumnMappingGrid("datumZapisu", "HL.datumZapisu");
            SetSQLColumnMappingGrid("datumVymazu", "HL.datumVymazu");
            // The order of these calls does not follow the header order in GetColumnMapping;
            // nazevPOU, for instance, is mapped near the end. Column order in the grid is
            // therefore not taken from this list.
            SetSQLColumnMappingGrid("nazevObce", "HL.nazevObce");
            SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
            SetSQLColumnMappingGrid("ulice", "HL.ulice");
            SetSQLColumnMappingGrid("kodRS", "HL.kodRS");
            SetSQLColumnMappingGrid("nazevRS", "HL.nazevRS");
            SetSQLColumnMappingGrid("kodKraje", "HL.kodKraje");
            SetSQLColumnMappingGrid("nazevKraje", "HL.nazevKraje");
            SetSQLColumnMappingGrid("kodVUSC", "HL.kodVUSC");
            SetSQLColumnMappingGrid("nazevVUSC", "HL.nazevVUSC");
            SetSQLColumnMappingGrid("kodOkresu", "HL.kodOkresu");
            SetSQLColumnMappingGrid("nazevOkresu", "HL.nazevOkresu");
            SetSQLColumnMappingGrid("kodORP", "HL.kodORP");
            SetSQLColumnMappingGrid("nazevORP", "HL.nazevORP");
            SetSQLColumnMappingGrid("kodPOU", "HL.kodPOU");
            SetSQLColumnMappingGrid("kodObce", "HL.kodObce");
            SetSQLColumnMappingGrid("kodNadOkresu", "HL.kodNadOkresu");
            SetSQLColumnMappingGrid("kodStatusObce", "HL.kodStatusObce");
            SetSQLColumnMappingGrid("kodSOP", "HL.kodSOP");
            SetSQLColumnMappingGrid("nazevSOP", "HL.nazevSOP");
            SetSQLColumnMappingGrid("kodMOP", "HL.kodMOP");
            SetSQLColumnMappingGrid("nazevMOP", "HL.nazevMOP");
            SetSQLColumnMappingGrid("kodMOMC", "HL.kodMOMC");
            SetSQLColumnMappingGrid("nazevMOMC", "HL.nazevMOMC");
            SetSQLColumnMappingGrid("kodCastiObce", "HL.kodCastiObce");
            SetSQLColumnMappingGrid("nazevCastiObce", "HL.nazevCastiObce");
            SetSQLColumnMappingGrid("psc", "HL.psc");
            SetSQLColumnMappingGrid("nazevPOU", "HL.nazevPOU");
            // pravnickaOsobaLong is the last HL column and is filtered through a yes/no list in
            // SetFilterTypeMapping, the same way as statutarniOrganLong.
            SetSQLColumnMappingGrid("pravnickaOsobaLong", "HL.pravnickaOsoba");

            // The remaining keys read from the ST, KPF and KU aliases rather than HL, so their
            // values depend on those joined sources in the loading query; a row without a match
            // there leaves these columns to whatever the query returns.
            SetSQLColumnMappingGrid("ST_", "ST.kodStatu");
            SetSQLColumnMappingGrid("kodPravniForma", "KPF.kodPravniForma");
            SetSQLColumnMappingGrid("kodUzemi", "KU.kodUzemi");
        }
        #endregion SetSQLColumnMapping
        #region SetFilterTypeMapping

        /// <summary>
        /// Přiřazuje typy filtru ke konkrétním sloupcům.
        /// </summary>
        protected override void SetFilterTypeMapping()
        {
            // The filter for the participant relation offers values from the list keyed by
            // "cDOUcastnikIdentifikaceOsob" and "kodVztahuOsobaUcastnik". The next line redirects
            // filtering from the displayed Long column to the raw column kodVztahuOsobaUcastnik.
            SetFilterTypeMappingGrid("kodVztahuOsobaUcastnikLong", new DropDownSeznam("cDOUcastnikIdentifikaceOsob", "kodVztahuOsobaUcastnik"));
            GridProZobrazeniDat.SetFilterColumnMapping("kodVztahuOsobaUcastnikLong", "kodVztahuOsobaUcastnik");
            // Both statutarniOrgan and pravnickaOsoba use the same "DropDown"/"SeznamAnoNe" list,
            // and each is paired with its raw column right after, so a filter chosen on the
            // displayed column is applied to the underlying value.
            SetFilterTypeMappingGrid("statutarniOrganLong", new DropDownSeznam("DropDown", "SeznamAnoNe"));
            GridProZobrazeniDat.SetFilterColumnMapping("statutarniOrganLong", "statutarniOrgan");
            SetFilterTypeMappingGrid("pravnickaOsobaLong", new DropDownSeznam("DropDown", "SeznamAnoNe"));
            // Only these three columns get an explicit filter type here; the others keep whatever
            // filter the base grid assigns.
            GridProZobrazeniDat.SetFilterColumnMapping("pravnickaOsobaLong", "pravnickaOsoba");

        }
        #endregion SetFilterTypeMapping

        #region GetTypeOfEditForm
        /// <summary>
        /// Vrací typ formuláře pro detail agendy.
        /// </summary>
        public override System.Type GetTypeOfEditForm()
        {
            // Returns a Type, not an instance, so the form is created elsewhere from this type;
            // changing the form class means changing only this line.
            return typeof(frmUcastnikIdentifikaceOsob);
        }
		#endregion GetTypeOfEditForm

		#region GetBusinessObject
		///<summary>
        ///Metoda getBO vrací instanci business objektu.
        ///</summary>        
        public override SmallBaseObject GetBusinessObject()
        {
			// Every call builds a fresh business object tied to the current session ID, so callers
			// do not share state through it.
			return new cUcastnikIdentifikaceOsob(Session.Current.ID);
		}
        #endregion GetBusinessObject

        #region SQLObjectNameProHistorii
        /// <summary>
        /// Vrací jméno objektu v DB, jehož se zpracovávají hodnoty v tabulce zaznamuBlokAPerioda.          
        /// </summary>
        public override string SQLObjectNameProHistorii { get { return "isp_eUcastnikIdentifikaceOsob"; } }
        #endregion SQLObjectNameProHistorii
    }
    #endregion AgendaUcastnikIdentifikaceOsobGen
}
