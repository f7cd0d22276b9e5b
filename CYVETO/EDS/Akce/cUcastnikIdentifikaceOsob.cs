/*
 * Maps one participant person onto the _eUcastnikIdentifikaceOsob SQL object, with one private
 * DB-typed field per column. Loading runs through FillPropertiesFromDataRowAfterLoadMDA, which
 * reads each column as text and relies on the wrapper types' conversions from string. Saving runs
 * through FillDataRowFromPropertiesBeforeSaveMDA, which writes each field's Value into the column
 * of the same name. Both hooks work on the fields directly, while callers go through properties
 * that check IsAccessRead and IsAccessWrite per column name. Adding a column therefore takes a
 * field, a line in each hook and a property, all using the identical column string.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Osoba účastníka projektu (tabulka isp_eUcastnikIdentifikaceOsob): vztah k účastníkovi, pořadí, podíl,
    /// identifikace (IČ, DIČ, rodné číslo, jméno), údaje z registru a adresa s kódy územních jednotek.
    /// Sloupce jsou ty, které čte isp_eUcastnikIdentifikaceOsobAgendaP2O.
    /// </summary>
    [Serializable]
    public class cUcastnikIdentifikaceOsob : CYVETO.EDS.Base.cIsprofinCommunication
    {
        /// <summary>
        /// Project link, read and written as the eProjekt_id column; no field in this class holds a
        /// participant id.
        /// </summary>
        private DBGuid eProjekt_id;
        private DBString kodVztahuOsobaUcastnik;
        /// <summary>
        /// The order number is a DBInt, so on load the cell's text goes through DBInt's conversion
        /// from string rather than a direct cast of the cell object.
        /// </summary>
        private DBInt poradoveCislo;
        private DBString statutarniOrgan;
        private DBString pravnickaOsoba;
        /// <summary>
        /// The share is a DBDecimal; what text its conversion receives on load is whatever ToString
        /// gives for the cell.
        /// </summary>
        private DBDecimal podil;
        /// <summary>
        /// Identifiers such as IČ, DIČ and rodné číslo are held as DBString, so unlike
        /// poradoveCislo or podil they go through no numeric conversion on load.
        /// </summary>
        private DBString ic;
        private DBString dic;
        private DBString rodneCislo;
        /// <summary>
        /// First of the five DBDateTime fields; each one is loaded from the cell's text through
        /// DBDateTime's conversion from string and saved back as its Value.
        /// </summary>
        private DBDateTime datumNarozeni;
        private DBString icZahranici;
        private DBString obchodniJmeno;
        private DBString jmeno;
        private DBString prijmeni;
        private DBString titulPred;
        private DBString titulZa;
        /// <summary>
        /// One of four DBGuid fields, together with eProjekt_id, eKodyUzemi_id and cStat_id, each
        /// rebuilt on load from the text form of the cell.
        /// </summary>
        private DBGuid eKodyPravniForma_id;
        private DBDateTime datumVzniku;
        private DBDateTime datumZaniku;
        private DBDateTime datumZapisu;
        private DBDateTime datumVymazu;
        /// <summary>
        /// Address block: territory and state ids, municipality, delivery post office, house
        /// numbers, street and postal code, followed by the territorial units.
        /// </summary>
        private DBGuid eKodyUzemi_id;
        private DBGuid cStat_id;
        private DBString kodObce;
        private DBString nazevObce;
        private DBString dorucovaciPosta;
        /// <summary>
        /// cisloPopisne and cisloEvidencni are DBInt while cisloOrientacni stays a DBString, so
        /// only the first two pass through integer conversion on load.
        /// </summary>
        private DBInt cisloPopisne;
        private DBInt cisloEvidencni;
        private DBString cisloOrientacni;
        private DBString ulice;
        private DBString psc;
        /// <summary>
        /// From here the territorial units come as code and name pairs, except kodNadOkresu and
        /// kodStatusObce, which have no matching name field.
        /// </summary>
        private DBString kodRS;
        private DBString nazevRS;
        private DBString kodKraje;
        private DBString nazevKraje;
        private DBString kodVUSC;
        private DBString nazevVUSC;
        private DBString kodOkresu;
        private DBString nazevOkresu;
        private DBString kodORP;
        private DBString nazevORP;
        private DBString kodPOU;
        private DBString nazevPOU;
        private DBString kodNadOkresu;
        private DBString kodStatusObce;
        private DBString kodSOP;
        private DBString nazevSOP;
        private DBString kodMOP;
        private DBString nazevMOP;
        private DBString kodMOMC;
        private DBString nazevMOMC;
        private DBString kodCastiObce;
        private DBString nazevCastiObce;

        /// <summary>
        /// Only passes the record id to the base class; every field keeps its default until a load
        /// or a setter fills it.
        /// </summary>
        public cUcastnikIdentifikaceOsob(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eUcastnikIdentifikaceOsob"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Runs after a row is loaded and copies every column into its field without access checks.
        /// Each cell is read as object, turned to string and handed to the field type's conversion,
        /// so a DBNull cell arrives as an empty string, and a column name missing from the row
        /// throws from the DataRow indexer.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            eProjekt_id = dr["eProjekt_id"].ToString();
            kodVztahuOsobaUcastnik = dr["kodVztahuOsobaUcastnik"].ToString();
            // For a cell holding 3, the DBInt conversion receives the text "3", not the integer.
            poradoveCislo = dr["poradoveCislo"].ToString();
            statutarniOrgan = dr["statutarniOrgan"].ToString();
            pravnickaOsoba = dr["pravnickaOsoba"].ToString();
            // A decimal cell is formatted by ToString under the current culture before DBDecimal
            // parses it.
            podil = dr["podil"].ToString();
            ic = dr["ic"].ToString();
            dic = dr["dic"].ToString();
            rodneCislo = dr["rodneCislo"].ToString();
            // datumNarozeni and the four register dates further down are all rebuilt from the
            // cell's text by DBDateTime's conversion.
            datumNarozeni = dr["datumNarozeni"].ToString();
            icZahranici = dr["icZahranici"].ToString();
            obchodniJmeno = dr["obchodniJmeno"].ToString();
            jmeno = dr["jmeno"].ToString();
            prijmeni = dr["prijmeni"].ToString();
            titulPred = dr["titulPred"].ToString();
            titulZa = dr["titulZa"].ToString();
            eKodyPravniForma_id = dr["eKodyPravniForma_id"].ToString();
            datumVzniku = dr["datumVzniku"].ToString();
            datumZaniku = dr["datumZaniku"].ToString();
            datumZapisu = dr["datumZapisu"].ToString();
            datumVymazu = dr["datumVymazu"].ToString();
            // Territory and state ids are rebuilt from the GUID text, like eProjekt_id and
            // eKodyPravniForma_id.
            eKodyUzemi_id = dr["eKodyUzemi_id"].ToString();
            cStat_id = dr["cStat_id"].ToString();
            kodObce = dr["kodObce"].ToString();
            nazevObce = dr["nazevObce"].ToString();
            dorucovaciPosta = dr["dorucovaciPosta"].ToString();
            // Both house numbers pass through DBInt's string conversion; the orientation number on
            // the line after next stays text.
            cisloPopisne = dr["cisloPopisne"].ToString();
            cisloEvidencni = dr["cisloEvidencni"].ToString();
            cisloOrientacni = dr["cisloOrientacni"].ToString();
            ulice = dr["ulice"].ToString();
            psc = dr["psc"].ToString();
            kodRS = dr["kodRS"].ToString();
            nazevRS = dr["nazevRS"].ToString();
            kodKraje = dr["kodKraje"].ToString();
            nazevKraje = dr["nazevKraje"].ToString();
            kodVUSC = dr["kodVUSC"].ToString();
            nazevVUSC = dr["nazevVUSC"].ToString();
            kodOkresu = dr["kodOkresu"].ToString();
            nazevOkresu = dr["nazevOkresu"].ToString();
            kodORP = dr["kodORP"].ToString();
            nazevORP = dr["nazevORP"].ToString();
            kodPOU = dr["kodPOU"].ToString();
            nazevPOU = dr["nazevPOU"].ToString();
            kodNadOkresu = dr["kodNadOkresu"].ToString();
            kodStatusObce = dr["kodStatusObce"].ToString();
            kodSOP = dr["kodSOP"].ToString();
            nazevSOP = dr["nazevSOP"].ToString();
            kodMOP = dr["kodMOP"].ToString();
            nazevMOP = dr["nazevMOP"].ToString();
            kodMOMC = dr["kodMOMC"].ToString();
            nazevMOMC = dr["nazevMOMC"].ToString();
            kodCastiObce = dr["kodCastiObce"].ToString();
            // Last column read; the assignments run in sequence with no try/catch, so if a
            // conversion throws, the fields assigned before it already hold the new row's values.
            nazevCastiObce = dr["nazevCastiObce"].ToString();
        }

        /// <summary>
        /// Runs before save and writes each field's Value into the column of the same name, again
        /// bypassing the property checks, so a value the current user may not read is still written
        /// back as it was loaded.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Each assignment goes through the DataRow indexer, so the row must contain every
            // listed column or the write throws at that line.
            dr["eProjekt_id"] = eProjekt_id.Value;
            dr["kodVztahuOsobaUcastnik"] = kodVztahuOsobaUcastnik.Value;
            dr["poradoveCislo"] = poradoveCislo.Value;
            dr["statutarniOrgan"] = statutarniOrgan.Value;
            dr["pravnickaOsoba"] = pravnickaOsoba.Value;
            // The share goes back as DBDecimal's Value, not as the string it was loaded from.
            dr["podil"] = podil.Value;
            dr["ic"] = ic.Value;
            dr["dic"] = dic.Value;
            dr["rodneCislo"] = rodneCislo.Value;
            // Dates are written as DBDateTime's Value, so the column receives whatever that
            // property yields, not the text read on load.
            dr["datumNarozeni"] = datumNarozeni.Value;
            dr["icZahranici"] = icZahranici.Value;
            dr["obchodniJmeno"] = obchodniJmeno.Value;
            dr["jmeno"] = jmeno.Value;
            dr["prijmeni"] = prijmeni.Value;
            dr["titulPred"] = titulPred.Value;
            dr["titulZa"] = titulZa.Value;
            dr["eKodyPravniForma_id"] = eKodyPravniForma_id.Value;
            dr["datumVzniku"] = datumVzniku.Value;
            dr["datumZaniku"] = datumZaniku.Value;
            dr["datumZapisu"] = datumZapisu.Value;
            dr["datumVymazu"] = datumVymazu.Value;
            dr["eKodyUzemi_id"] = eKodyUzemi_id.Value;
            dr["cStat_id"] = cStat_id.Value;
            dr["kodObce"] = kodObce.Value;
            dr["nazevObce"] = nazevObce.Value;
            dr["dorucovaciPosta"] = dorucovaciPosta.Value;
            dr["cisloPopisne"] = cisloPopisne.Value;
            dr["cisloEvidencni"] = cisloEvidencni.Value;
            dr["cisloOrientacni"] = cisloOrientacni.Value;
            dr["ulice"] = ulice.Value;
            dr["psc"] = psc.Value;
            dr["kodRS"] = kodRS.Value;
            dr["nazevRS"] = nazevRS.Value;
            dr["kodKraje"] = kodKraje.Value;
            dr["nazevKraje"] = nazevKraje.Value;
            dr["kodVUSC"] = kodVUSC.Value;
            dr["nazevVUSC"] = nazevVUSC.Value;
            dr["kodOkresu"] = kodOkresu.Value;
            dr["nazevOkresu"] = nazevOkresu.Value;
            dr["kodORP"] = kodORP.Value;
            dr["nazevORP"] = nazevORP.Value;
            dr["kodPOU"] = kodPOU.Value;
            dr["nazevPOU"] = nazevPOU.Value;
            dr["kodNadOkresu"] = kodNadOkresu.Value;
            dr["kodStatusObce"] = kodStatusObce.Value;
            dr["kodSOP"] = kodSOP.Value;
            dr["nazevSOP"] = nazevSOP.Value;
            dr["kodMOP"] = kodMOP.Value;
            dr["nazevMOP"] = nazevMOP.Value;
            dr["kodMOMC"] = kodMOMC.Value;
            dr["nazevMOMC"] = nazevMOMC.Value;
            dr["kodCastiObce"] = kodCastiObce.Value;
            // Last column written; a table column that appears in neither hook keeps whatever the
            // row already held.
            dr["nazevCastiObce"] = nazevCastiObce.Value;
        }

        /// <summary>
        /// Every property follows one pattern: the setter stores the value only when IsAccessWrite
        /// allows the column and otherwise drops it without error, and the getter returns the
        /// field, or the type's AccessDeny value when IsAccessRead refuses.
        /// </summary>
        public DBGuid EProjekt_id
        {
            set { if (IsAccessWrite("eProjekt_id")) eProjekt_id = value; }
            get { return IsAccessRead("eProjekt_id") ? eProjekt_id : DBGuid.AccessDeny; }
        }
        public DBString KodVztahuOsobaUcastnik
        {
            set { if (IsAccessWrite("kodVztahuOsobaUcastnik")) kodVztahuOsobaUcastnik = value; }
            get { return IsAccessRead("kodVztahuOsobaUcastnik") ? kodVztahuOsobaUcastnik : DBString.AccessDeny; }
        }
        /// <summary>
        /// A denied read returns DBInt.AccessDeny instead of the stored order number, so the result
        /// is not always a real value.
        /// </summary>
        public DBInt PoradoveCislo
        {
            set { if (IsAccessWrite("poradoveCislo")) poradoveCislo = value; }
            get { return IsAccessRead("poradoveCislo") ? poradoveCislo : DBInt.AccessDeny; }
        }
        public DBString StatutarniOrgan
        {
            set { if (IsAccessWrite("statutarniOrgan")) statutarniOrgan = value; }
            get { return IsAccessRead("statutarniOrgan") ? statutarniOrgan : DBString.AccessDeny; }
        }
        public DBString PravnickaOsoba
        {
            set { if (IsAccessWrite("pravnickaOsoba")) pravnickaOsoba = value; }
            get { return IsAccessRead("pravnickaOsoba") ? pravnickaOsoba : DBString.AccessDeny; }
        }
        /// <summary>
        /// A denied read of the share yields DBDecimal.AccessDeny; a denied write leaves the
        /// previous share in place.
        /// </summary>
        public DBDecimal Podil
        {
            set { if (IsAccessWrite("podil")) podil = value; }
            get { return IsAccessRead("podil") ? podil : DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// The access key is the column name "ic", the same string the load and save hooks use for
        /// the cell.
        /// </summary>
        public DBString Ic
        {
            set { if (IsAccessWrite("ic")) ic = value; }
            get { return IsAccessRead("ic") ? ic : DBString.AccessDeny; }
        }
        public DBString Dic
        {
            set { if (IsAccessWrite("dic")) dic = value; }
            get { return IsAccessRead("dic") ? dic : DBString.AccessDeny; }
        }
        /// <summary>
        /// The birth number is checked under its own column key, so access to it can differ from
        /// access to the name fields.
        /// </summary>
        public DBString RodneCislo
        {
            set { if (IsAccessWrite("rodneCislo")) rodneCislo = value; }
            get { return IsAccessRead("rodneCislo") ? rodneCislo : DBString.AccessDeny; }
        }
        /// <summary>
        /// A denied read gives DBDateTime.AccessDeny rather than a date, which callers comparing
        /// dates have to tell apart.
        /// </summary>
        public DBDateTime DatumNarozeni
        {
            set { if (IsAccessWrite("datumNarozeni")) datumNarozeni = value; }
            get { return IsAccessRead("datumNarozeni") ? datumNarozeni : DBDateTime.AccessDeny; }
        }
        public DBString IcZahranici
        {
            set { if (IsAccessWrite("icZahranici")) icZahranici = value; }
            get { return IsAccessRead("icZahranici") ? icZahranici : DBString.AccessDeny; }
        }
        public DBString ObchodniJmeno
        {
            set { if (IsAccessWrite("obchodniJmeno")) obchodniJmeno = value; }
            get { return IsAccessRead("obchodniJmeno") ? obchodniJmeno : DBString.AccessDeny; }
        }
        public DBString Jmeno
        {
            set { if (IsAccessWrite("jmeno")) jmeno = value; }
            get { return IsAccessRead("jmeno") ? jmeno : DBString.AccessDeny; }
        }
        public DBString Prijmeni
        {
            set { if (IsAccessWrite("prijmeni")) prijmeni = value; }
            get { return IsAccessRead("prijmeni") ? prijmeni : DBString.AccessDeny; }
        }
        public DBString TitulPred
        {
            set { if (IsAccessWrite("titulPred")) titulPred = value; }
            get { return IsAccessRead("titulPred") ? titulPred : DBString.AccessDeny; }
        }
        public DBString TitulZa
        {
            set { if (IsAccessWrite("titulZa")) titulZa = value; }
            get { return IsAccessRead("titulZa") ? titulZa : DBString.AccessDeny; }
        }
        /// <summary>
        /// Returns DBGuid.AccessDeny on a denied read, the same value EProjekt_id and the other id
        /// properties use.
        /// </summary>
        public DBGuid EKodyPravniForma_id
        {
            set { if (IsAccessWrite("eKodyPravniForma_id")) eKodyPravniForma_id = value; }
            get { return IsAccessRead("eKodyPravniForma_id") ? eKodyPravniForma_id : DBGuid.AccessDeny; }
        }
        public DBDateTime DatumVzniku
        {
            set { if (IsAccessWrite("datumVzniku")) datumVzniku = value; }
            get { return IsAccessRead("datumVzniku") ? datumVzniku : DBDateTime.AccessDeny; }
        }
        public DBDateTime DatumZaniku
        {
            set { if (IsAccessWrite("datumZaniku")) datumZaniku = value; }
            get { return IsAccessRead("datumZaniku") ? datumZaniku : DBDateTime.AccessDeny; }
        }
        public DBDateTime DatumZapisu
        {
            set { if (IsAccessWrite("datumZapisu")) datumZapisu = value; }
            get { return IsAccessRead("datumZapisu") ? datumZapisu : DBDateTime.AccessDeny; }
        }
        public DBDateTime DatumVymazu
        {
            set { if (IsAccessWrite("datumVymazu")) datumVymazu = value; }
            get { return IsAccessRead("datumVymazu") ? datumVymazu : DBDateTime.AccessDeny; }
        }
        /// <summary>
        /// The territory id is guarded under "eKodyUzemi_id" and the state id under "cStat_id", so
        /// each can be granted separately.
        /// </summary>
        public DBGuid EKodyUzemi_id
        {
            set { if (IsAccessWrite("eKodyUzemi_id")) eKodyUzemi_id = value; }
            get { return IsAccessRead("eKodyUzemi_id") ? eKodyUzemi_id : DBGuid.AccessDeny; }
        }
        public DBGuid CStat_id
        {
            set { if (IsAccessWrite("cStat_id")) cStat_id = value; }
            get { return IsAccessRead("cStat_id") ? cStat_id : DBGuid.AccessDeny; }
        }
        public DBString KodObce
        {
            set { if (IsAccessWrite("kodObce")) kodObce = value; }
            get { return IsAccessRead("kodObce") ? kodObce : DBString.AccessDeny; }
        }
        public DBString NazevObce
        {
            set { if (IsAccessWrite("nazevObce")) nazevObce = value; }
            get { return IsAccessRead("nazevObce") ? nazevObce : DBString.AccessDeny; }
        }
        public DBString DorucovaciPosta
        {
            set { if (IsAccessWrite("dorucovaciPosta")) dorucovaciPosta = value; }
            get { return IsAccessRead("dorucovaciPosta") ? dorucovaciPosta : DBString.AccessDeny; }
        }
        /// <summary>
        /// A denied read yields DBInt.AccessDeny, as for CisloEvidencni and PoradoveCislo.
        /// </summary>
        public DBInt CisloPopisne
        {
            set { if (IsAccessWrite("cisloPopisne")) cisloPopisne = value; }
            get { return IsAccessRead("cisloPopisne") ? cisloPopisne : DBInt.AccessDeny; }
        }
        public DBInt CisloEvidencni
        {
            set { if (IsAccessWrite("cisloEvidencni")) cisloEvidencni = value; }
            get { return IsAccessRead("cisloEvidencni") ? cisloEvidencni : DBInt.AccessDeny; }
        }
        /// <summary>
        /// Unlike the two house numbers above, the orientation number is a DBString and falls back
        /// to DBString.AccessDeny.
        /// </summary>
        public DBString CisloOrientacni
        {
            set { if (IsAccessWrite("cisloOrientacni")) cisloOrientacni = value; }
            get { return IsAccessRead("cisloOrientacni") ? cisloOrientacni : DBString.AccessDeny; }
        }
        public DBString Ulice
        {
            set { if (IsAccessWrite("ulice")) ulice = value; }
            get { return IsAccessRead("ulice") ? ulice : DBString.AccessDeny; }
        }
        /// <summary>
        /// The postal code is a DBString, so no numeric conversion is applied to it on load or
        /// save.
        /// </summary>
        public DBString Psc
        {
            set { if (IsAccessWrite("psc")) psc = value; }
            get { return IsAccessRead("psc") ? psc : DBString.AccessDeny; }
        }
        public DBString KodRS
        {
            set { if (IsAccessWrite("kodRS")) kodRS = value; }
            get { return IsAccessRead("kodRS") ? kodRS : DBString.AccessDeny; }
        }
        public DBString NazevRS
        {
            set { if (IsAccessWrite("nazevRS")) nazevRS = value; }
            get { return IsAccessRead("nazevRS") ? nazevRS : DBString.AccessDeny; }
        }
        /// <summary>
        /// Region code and name are guarded by separate keys, "kodKraje" and "nazevKraje", so one
        /// can be readable without the other.
        /// </summary>
        public DBString KodKraje
        {
            set { if (IsAccessWrite("kodKraje")) kodKraje = value; }
            get { return IsAccessRead("kodKraje") ? kodKraje : DBString.AccessDeny; }
        }
        public DBString NazevKraje
        {
            set { if (IsAccessWrite("nazevKraje")) nazevKraje = value; }
            get { return IsAccessRead("nazevKraje") ? nazevKraje : DBString.AccessDeny; }
        }
        public DBString KodVUSC
        {
            set { if (IsAccessWrite("kodVUSC")) kodVUSC = value; }
            get { return IsAccessRead("kodVUSC") ? kodVUSC : DBString.AccessDeny; }
        }
        public DBString NazevVUSC
        {
            set { if (IsAccessWrite("nazevVUSC")) nazevVUSC = value; }
            get { return IsAccessRead("nazevVUSC") ? nazevVUSC : DBString.AccessDeny; }
        }
        public DBString KodOkresu
        {
            set { if (IsAccessWrite("kodOkresu")) kodOkresu = value; }
            get { return IsAccessRead("kodOkresu") ? kodOkresu : DBString.AccessDeny; }
        }
        public DBString NazevOkresu
        {
            set { if (IsAccessWrite("nazevOkresu")) nazevOkresu = value; }
            get { return IsAccessRead("nazevOkresu") ? nazevOkresu : DBString.AccessDeny; }
        }
        public DBString KodORP
        {
            set { if (IsAccessWrite("kodORP")) kodORP = value; }
            get { return IsAccessRead("kodORP") ? kodORP : DBString.AccessDeny; }
        }
        public DBString NazevORP
        {
            set { if (IsAccessWrite("nazevORP")) nazevORP = value; }
            get { return IsAccessRead("nazevORP") ? nazevORP : DBString.AccessDeny; }
        }
        public DBString KodPOU
        {
            set { if (IsAccessWrite("kodPOU")) kodPOU = value; }
            get { return IsAccessRead("kodPOU") ? kodPOU : DBString.AccessDeny; }
        }
        public DBString NazevPOU
        {
            set { if (IsAccessWrite("nazevPOU")) nazevPOU = value; }
            get { return IsAccessRead("nazevPOU") ? nazevPOU : DBString.AccessDeny; }
        }
        /// <summary>
        /// One of the two codes with no name property beside it; kodStatusObce is the other.
        /// </summary>
        public DBString KodNadOkresu
        {
            set { if (IsAccessWrite("kodNadOkresu")) kodNadOkresu = value; }
            get { return IsAccessRead("kodNadOkresu") ? kodNadOkresu : DBString.AccessDeny; }
        }
        public DBString KodStatusObce
        {
            set { if (IsAccessWrite("kodStatusObce")) kodStatusObce = value; }
            get { return IsAccessRead("kodStatusObce") ? kodStatusObce : DBString.AccessDeny; }
        }
        public DBString KodSOP
        {
            set { if (IsAccessWrite("kodSOP")) kodSOP = value; }
            get { return IsAccessRead("kodSOP") ? kodSOP : DBString.AccessDeny; }
        }
        public DBString NazevSOP
        {
            set { if (IsAccessWrite("nazevSOP")) nazevSOP = value; }
            get { return IsAccessRead("nazevSOP") ? nazevSOP : DBString.AccessDeny; }
        }
        public DBString KodMOP
        {
            set { if (IsAccessWrite("kodMOP")) kodMOP = value; }
            get { return IsAccessRead("kodMOP") ? kodMOP : DBString.AccessDeny; }
        }
        public DBString NazevMOP
        {
            set { if (IsAccessWrite("nazevMOP")) nazevMOP = value; }
            get { return IsAccessRead("nazevMOP") ? nazevMOP : DBString.AccessDeny; }
        }
        public DBString KodMOMC
        {
            set { if (IsAccessWrite("kodMOMC")) kodMOMC = value; }
            get { return IsAccessRead("kodMOMC") ? kodMOMC : DBString.AccessDeny; }
        }
        public DBString NazevMOMC
        {
            set { if (IsAccessWrite("nazevMOMC")) nazevMOMC = value; }
            get { return IsAccessRead("nazevMOMC") ? nazevMOMC : DBString.AccessDeny; }
        }
        public DBString KodCastiObce
        {
            set { if (IsAccessWrite("kodCastiObce")) kodCastiObce = value; }
            get { return IsAccessRead("kodCastiObce") ? kodCastiObce : DBString.AccessDeny; }
        }
        /// <summary>
        /// Last of the code and name pairs; like every property, its key must match the column
        /// string used in both hooks.
        /// </summary>
        public DBString NazevCastiObce
        {
            set { if (IsAccessWrite("nazevCastiObce")) nazevCastiObce = value; }
            get { return IsAccessRead("nazevCastiObce") ? nazevCastiObce : DBString.AccessDeny; }
        }
    }
}
