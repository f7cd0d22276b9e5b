using System;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;


using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio.Exceptions;

using CYVETO;

using static CYVETO.MileRio.CYVETODataCommunication;



namespace CYVETO.MileRio.RDReports
{
     /// <summary>
     /// Definice pole v sestave.
     ///
     /// </summary>
    [Serializable]
    public class cRDFieldDefinition : SmallHistoricObject
    {
		#region Definice
		private DBString typ;
		private DBString hodnota;
		private byte[] zdroj;
		private DBString zarovnani;
		private DBString pozice;
		private DBString rozmery;
		private DBString ohraniceni;
		private DBString barvaTextu;		
		private DBString barvaPozadi;
		private DBGuid cRDReportDefinition_id;
		private DBString font;
		private DBString jmeno;
		private DBInt zIndex;
		#endregion //Definice

        #region Konstruktory

        /// <summary>
        /// Tento konstruktor nesmí být použit rodičem pro zdeděné třídy (PROTECTED)
        /// </summary>
		private cRDFieldDefinition()
		{
		}

		/// <summary>
        /// Konstruktor
		/// </summary>
        /// <param name="sId">Object id (aktivní subjekt přihlášený do systému)</param>
		public cRDFieldDefinition(DBGuid sId) : base (sId)
		{
		}
        #endregion //Konstruktory
	
        #region vypocty, metody, obecne funkce pro tridu
        /// <summary>
        /// This name is also passed to the record count query, so it must stay the database object
        /// name for this class.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cRDFieldDefinition";
            }
        }


        /// <summary>
        /// Nastaví vlastnosti objektu z datovy radky (cteni)
        /// </summary>
        /// <param name="dr">datova radka s daty</param>
        /// <param name="propertiesToSet">vlastnosti ktere se maji nacist, pokud nejsou zadany jsou nacteny veskere vlastnosti</param>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cRDFieldDefinition.Properties[] propertiesToSet)
        {
            // With no properties given, all properties are loaded.
            this.SetPropertiesFromDataRow<cRDFieldDefinition.Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Statická metoda metoda pro načtení do CYVETOKolekce generického typu s referencí na tento objekt. Minimalizujte načítání bloku dat pokud možno pouze s parametrem kde (SQL podmínka). Reference na hlavičku zadaného spojovacího typu je již be všem doplněna. Jména parametrů se pro external SQL doplní sami pomocí prefixu.
        /// </summary>
        /// <param name="sId">parametr pro komunikaci s DB</param>
        /// <param name="_where">omezeni vyberu dat prostrednictvim WHERE ... </param>
        /// <param name="_addp">parametry pro SQL prikaz</param>
        /// <returns>Insance CYVETOKolekce naplnena instancemi objektu</returns>
        public static List<cRDFieldDefinition> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // A temporary instance carries the subject id into the generic loader; the loaded
            // objects are separate instances.
            return new cRDFieldDefinition(sId).LoadToList<cRDFieldDefinition>(_where, _addp);
        }

        /// <summary>
        /// Statická metoda metoda pro načtení do CYVETOKolekce generického typu s referencí na tento objekt. Na vstupu je aktivni datova tabulka. Reference na hlavičku zadaného spojovacího typu je již be všem doplněna.
        /// </summary>
        /// <param name="sId">ss id</param>
        /// <param name="dataTable">datova tabulka</param>
        /// <returns></returns>
        public static List<cRDFieldDefinition> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Builds the list from an already filled table without a new query.
            return new cRDFieldDefinition(sId).LoadToList<cRDFieldDefinition>(dataTable);
        }

         /// <summary>
         /// Statická metoda metoda pro načtení do CYVETOKolekce generického typu s referencí na tento objekt. Minimalizujte načítání bloku dat pokud možno pouze s parametrem kde (SQL podmínka). Reference na hlavičku zadaného spojovacího typu je již be všem doplněna. Jména parametrů se pro external SQL doplní sami pomocí prefixu.
         /// </summary>
         /// <param name="sId">Object ID</param>
         /// <param name="expression">LINQ expression</param>
         /// <param name="_addp">Droplný parametr (pokud je null vytvoří se nový nesvázaný datový kontektx)</param>
         /// <returns>CYVETOKolekce generického typu</returns>
        public static List<cRDFieldDefinition> LoadToList(DBGuid sId, Expression<Func<cRDFieldDefinition, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
             // GetSQLWhere takes the parameters by ref, so when none are passed it can supply a
             // context that is then used for the load.
             string whereStr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
             return new cRDFieldDefinition(sId).LoadToList<cRDFieldDefinition>(whereStr, _addp);
        }


        /// <summary>
        /// Vrati pocet zaznamu odpovidajicim dane podmince / podminkam - vola CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr
        /// </summary>
        /// <param name="sId">ss id</param>
        /// <param name="expression">ocekava se převedený Lambda Expression</param>
        /// <param name="parameters">vstupni datovy kontext (pouze instance a IDisposable k likvidaci), pokud je null vytvori se novy</param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDFieldDefinition, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // The same ref handling applies here; the resulting where clause and parameters go
            // straight to the count query.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDFieldDefinition(sId).SQLObjectName, sId, sqlWhere, parameters);
        }

        /// <summary>
        /// Vrati informaci o existenci zadaneho optani
        /// </summary>
        /// <param name="sId">ss id</param>
        /// <param name="expression">!!! Pouze z LINQ</param>
        /// <param name="parameters">volitelně předaný datový kontext pokud potřebujeme doplnit</param>
        /// <returns></returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDFieldDefinition, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
           // Existence is decided by a full count of matching rows, not by fetching the first row.
           return GetRecordsCount(sId, expression, parameters) > 0;
        }

       

        /// <summary>
        /// Metoda pro načtení jednoho objektu, který odpovídá zadání jako parametr metody.
        /// Pokud se v ní ZADÁ parametr textProViceZaznamuOnlyMessageBoxException a takových záznamů bude víc než (1) je tato hodnota vyhozena s vyhozením specifické výjimky. Pokud se nezadá parametr je vyhozena jen cekaná výjimka DBStandartExceptions.MORE_THEN_ONE_RECORD_EXPECTED_FOR_METHOD_LOAD_SINGLE_EXCEPTION
        /// </summary>
        /// <param name="sId">ss id</param>
        /// <param name="expression">!!! Pouze z LINQ</param>
        /// <param name="parameters">volitelně předaný datový kontext pokud potřebujeme doplnit</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud je nastaven bude vzhozen tento text v případě zde specifické výjimky pokud je načítáno více než (1) záznam
        /// </param>
        /// Volitelný parametr s textem chyby pokud je vzhoženo více než (1) záznam. Výjimka je vhozena namísto DBStandartExceptions.MORE_THEN_ONE_RECORD_EXPECTED_FOR_METHOD_LOAD_SINGLE_EXCEPTION</param>
        /// <returns>Instanci požadovaného objektu</returns>
        public static cRDFieldDefinition GetSingleOrNull(DBGuid sId, Expression<Func<cRDFieldDefinition, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // More than one matching row throws; when the message text is given, it is used for
            // that exception. No row gives null.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cRDFieldDefinition(sId).GetSingleOrNull<cRDFieldDefinition>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Metoda pro načtení jednoho objektu, který odpovídá zadání SQL WHERE jako parametr metody.
        /// Pokud se v ní zadá parametr textProViceZaznamuOnlyMessageBoxException a takových záznamů bude víc než (1) je tato hodnota vyhozena s vyhozením specifické výjimky. Pokud se nezadá parametr je vyhozena jen cekaná výjimka DBStandartExceptions.MORE_THEN_ONE_RECORD_EXPECTED_FOR_METHOD_LOAD_SINGLE_EXCEPTION.
        /// Pokud se nevrátí žádný záznam může se zadat text s textProNullOnlyMessageBoxException a ten je vhozen jako výjimka.
        /// </summary>
        /// <param name="sId">ss id</param>
        /// <param name="expression">!!! Pouze z LINQ</param>
        /// <param name="parameters">volitelně předaný datový kontext pokud potřebujeme doplnit</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud je nastaven bude vzhozen tento text v případě zde specifické výjimky pokud je načítáno více než (1) záznam
        /// </param>
        /// Volitelný parametr s textem chyby pokud je vzhoženo více než (1) záznam. Výjimka je vhozena namísto DBStandartExceptions.MORE_THEN_ONE_RECORD_EXPECTED_FOR_METHOD_LOAD_SINGLE_EXCEPTION</param>
        /// <param name="textProNullOnlyMessageBoxException">Volitelný parametr s textem chyby pokud je vzhozeno více nula záznamů. Výjimka je vhozena namísto DBStandartExceptions.UNABLE_TO_SAVE_ZERO_WITH_METHOD_LOAD_SINGLE_EXCEPTION
        /// </param>
        /// <returns>Instanci požadovaného objektu</returns>
        public static cRDFieldDefinition GetSingle(DBGuid sId, Expression<Func<cRDFieldDefinition, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Unlike GetSingleOrNull, zero rows also throws; each of the two message texts
            // overrides the standard exception for its case.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cRDFieldDefinition(sId).GetSingle<cRDFieldDefinition>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Column names here must match those written in FillDataRowFromPropertiesBeforeSaveMDA and
        /// the database object named by SQLObjectName; a mismatch breaks either loading or saving.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            typ = (DBString) dr["typ"].ToString();
			hodnota = (DBString) dr["hodnota"].ToString();
			// Only the image column is checked for DBNull; a null column leaves the previously
			// held array in place. The other columns go through ToString, which turns DBNull into
			// an empty string before the conversion.
			if(!(dr["zdroj"]  == DBNull.Value)) zdroj = (byte[]) dr["zdroj"];
			zarovnani = (DBString) dr["zarovnani"].ToString();
			pozice = (DBString) dr["pozice"].ToString();
			rozmery = (DBString) dr["rozmery"].ToString();
			ohraniceni = (DBString) dr["ohraniceni"].ToString();
			barvaTextu = (DBString) dr["barvaTextu"].ToString();
			barvaPozadi = (DBString) dr["barvaPozadi"].ToString();
			// The id is parsed from its string form, so the column must hold text that DBGuid can
			// convert.
			cRDReportDefinition_id = (DBGuid) dr["cRDReportDefinition_id"].ToString();
			font = (DBString) dr["font"].ToString();
			jmeno = (DBString) dr["jmeno"].ToString();
			// zIndex is likewise converted from its string form into DBInt.
			zIndex = (DBInt) dr["zIndex"].ToString();

        }

        /// <summary>
        /// Writes the raw private fields, not the properties, so saving does not depend on the
        /// current user's read rights. Every field except zdroj is dereferenced through .Value, so
        /// they must be set before saving.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["typ"] = typ.Value;
			dr["hodnota"] = hodnota.Value;
			dr["zdroj"] = zdroj;
			dr["zarovnani"] = zarovnani.Value;
			dr["pozice"] = pozice.Value;
			dr["rozmery"] = rozmery.Value;
			dr["ohraniceni"] = ohraniceni.Value;
			dr["barvaTextu"] = barvaTextu.Value;
			dr["barvaPozadi"] = barvaPozadi.Value;
			dr["cRDReportDefinition_id"] = cRDReportDefinition_id.Value;
			dr["font"] = font.Value;
			dr["jmeno"] = jmeno.Value;
			dr["zIndex"] = zIndex.Value;

        }
    	#endregion //vypocty, metody, obecne funkce pro tridu
		
		
		#region przistupove metody k datum
		/// <summary>
		/// Enum pro nastaveni a ziskani typu vlastnosti, ktere chceme nacist/nastavit z datove tabulky prostrednictvim SetPropertiesFromDataRow
		/// </summary>
		public enum Properties 
		{
			/// <summary>
			/// The member names are passed to the generic SetPropertiesFromDataRow to choose which
			/// values to load.
			/// </summary>
			ID,
			/// <summary>
			/// Typ zobrazovaného pole.
			/// </summary>
			Typ,
			/// <summary>
			/// Hodnota zobrazovaného pole.
			/// </summary>
			Hodnota,
			/// <summary>
			/// Zdroj pro obrázky.
			/// </summary>
			Zdroj,
			/// <summary>
			/// Zarovnání textu.
			/// </summary>
			Zarovnani,
			/// <summary>
			/// Pozice ve výstupu.
			/// </summary>
			Pozice,
			/// <summary>
			/// Rozměry zobrazovaného pole ve výstupu.
			/// </summary>
			Rozmery,
			/// <summary>
			/// Ohraničení zobrazovaného pole ve výstupu.
			/// </summary>
			Ohraniceni,
			/// <summary>
			/// Barva textu ve zobrazovaném poli.
			/// </summary>
			BarvaTextu,
			/// <summary>
			/// Barva pozadí zobrazeného pole.
			/// </summary>
			BarvaPozadi,
			CRDReportDefinition_id,
			/// <summary>
			/// Nastaví nebo vrací název fontu ze systému
			/// </summary>
			Font,
			/// <summary>
			/// Jméno pole
			/// </summary>
			Jmeno,			
			/// <summary>
			/// ZIndex pro organizování pořadí
			/// </summary>
			ZIndex
		}
		
		#region Typ
		/// <summary>
		/// Typ zobrazovaného pole.
		/// </summary>
		public DBString Typ 
		{
			set
			{
				// The write check throws only when all three hold: no write right, the value is
				// not the AccessDeny marker, and it differs from the stored value. Without the
				// right, assigning the current value or the marker is silently ignored, so an
				// object read under limited rights can be copied back without failing.
				DBBool valueIsDifferent = !IsAccessWrite("typ");
				// AccessDeny is what the getter returns without read rights, so writing back a
				// value the caller could not read is allowed through here and then ignored below.
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				// Equal values pass without an exception, so re-saving unchanged data needs no
				// write right.
				valueIsDifferent = valueIsDifferent && !typ.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/typ)");
				}
				else
					if(IsAccessWrite("typ")) typ = value;
			}
			get{
			// Without read rights the caller gets the AccessDeny marker, never the stored value;
			// the setter above accepts this marker for that reason.
			if(IsAccessRead("typ")) return typ;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Typ
		#region Hodnota
		/// <summary>
		/// Hodnota zobrazovaného pole.
		/// </summary>
		public DBString Hodnota 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value;
				// the same value or the AccessDeny marker is ignored.
				DBBool valueIsDifferent = !IsAccessWrite("hodnota");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !hodnota.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/hodnota)");
				}
				else
					if(IsAccessWrite("hodnota")) hodnota = value;
			}
			get{
			if(IsAccessRead("hodnota")) return hodnota;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Hodnota
		#region Zdroj
		/// <summary>
		/// Zdroj pro obrázky.
		/// </summary>
		public byte[] Zdroj 
		{
			// Unlike every other property, the image source has no read or write rights check; any
			// caller can read or replace it.
			set
			{
					zdroj = value;
			}
			get{
			return zdroj;
			}
		}
		#endregion //Zdroj
		#region Zarovnani
		/// <summary>
		/// Zarovnání textu.
		/// </summary>
		public DBString Zarovnani 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("zarovnani");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !zarovnani.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/zarovnani)");
				}
				else
					if(IsAccessWrite("zarovnani")) zarovnani = value;
			}
			get{
			if(IsAccessRead("zarovnani")) return zarovnani;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Zarovnani
		#region Pozice
		/// <summary>
		/// Pozice ve výstupu.
		/// </summary>
		public DBString Pozice 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("pozice");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !pozice.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/pozice)");
				}
				else
					if(IsAccessWrite("pozice")) pozice = value;
			}
			get{
			if(IsAccessRead("pozice")) return pozice;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Pozice
		#region Rozmery
		/// <summary>
		/// Rozměry zobrazovaného pole ve výstupu.
		/// </summary>
		public DBString Rozmery 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("rozmery");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !rozmery.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/rozmery)");
				}
				else
					if(IsAccessWrite("rozmery")) rozmery = value;
			}
			get{
			if(IsAccessRead("rozmery")) return rozmery;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Rozmery
		#region Ohraniceni
		/// <summary>
		/// Ohraničení zobrazovaného pole ve výstupu.
		/// </summary>
		public DBString Ohraniceni 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("ohraniceni");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !ohraniceni.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/ohraniceni)");
				}
				else
					if(IsAccessWrite("ohraniceni")) ohraniceni = value;
			}
			get{
			if(IsAccessRead("ohraniceni")) return ohraniceni;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Ohraniceni
		#region BarvaTextu
		/// <summary>
		/// Barva textu ve zobrazovaném poli.
		/// </summary>
		public DBString BarvaTextu 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("barvaTextu");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !barvaTextu.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/barvaTextu)");
				}
				else
					if(IsAccessWrite("barvaTextu")) barvaTextu = value;
			}
			get{
			if(IsAccessRead("barvaTextu")) return barvaTextu;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //BarvaTextu
		#region BarvaPozadi
		/// <summary>
		/// Barva pozadí zobrazeného pole.
		/// </summary>
		public DBString BarvaPozadi 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("barvaPozadi");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !barvaPozadi.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/barvaPozadi)");
				}
				else
					if(IsAccessWrite("barvaPozadi")) barvaPozadi = value;
			}
			get{
			if(IsAccessRead("barvaPozadi")) return barvaPozadi;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //BarvaPozadi
		#region CRDReportDefinition_id
		public DBGuid CRDReportDefinition_id 
		{
			set
			{
				// Same rule as Typ, but compares against the DBGuid AccessDeny marker; this id
				// links the field to its report definition.
				DBBool valueIsDifferent = !IsAccessWrite("cRDReportDefinition_id");
				valueIsDifferent = valueIsDifferent && value != DBGuid.AccessDeny;
				valueIsDifferent = valueIsDifferent && !cRDReportDefinition_id.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/cRDReportDefinition_id)");
				}
				else
					if(IsAccessWrite("cRDReportDefinition_id")) cRDReportDefinition_id = value;
			}
			get{
			if(IsAccessRead("cRDReportDefinition_id")) return cRDReportDefinition_id;
			else return (DBGuid)DBGuid.AccessDeny;
			}
		}
		#endregion //CRDReportDefinition_id
		#region Font
		/// <summary>
		/// Nastaví nebo vrací název fontu ze systému
		/// </summary>
		public DBString Font 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("font");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !font.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/font)");
				}
				else
					if(IsAccessWrite("font")) font = value;
			}
			get{
			if(IsAccessRead("font")) return font;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Font
		#region Jmeno
		/// <summary>
		/// Jméno pole
		/// </summary>
		public DBString Jmeno 
		{
			set
			{
				// Same rule as Typ: throws only without write rights for a real, different value.
				DBBool valueIsDifferent = !IsAccessWrite("jmeno");
				valueIsDifferent = valueIsDifferent && value != DBString.AccessDeny;
				valueIsDifferent = valueIsDifferent && !jmeno.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/jmeno)");
				}
				else
					if(IsAccessWrite("jmeno")) jmeno = value;
			}
			get{
			if(IsAccessRead("jmeno")) return jmeno;
			else return (DBString)DBString.AccessDeny;
			}
		}
		#endregion //Jmeno
		#region ZIndex
		public DBInt ZIndex 
		{
			set
			{
				// Same rule as Typ, with the DBInt AccessDeny marker.
				DBBool valueIsDifferent = !IsAccessWrite("zIndex");
				valueIsDifferent = valueIsDifferent && value != DBInt.AccessDeny;
				valueIsDifferent = valueIsDifferent && !zIndex.Equals(value);
				if(valueIsDifferent){
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDFieldDefinition/zIndex)");
				}
				else
					if(IsAccessWrite("zIndex")) zIndex = value;
			}
			get{
			if(IsAccessRead("zIndex")) return zIndex;
			else return (DBInt)DBInt.AccessDeny;
			}
		}
		#endregion //ZIndex
		#endregion //przistupove metody k datum

		#region Procedures
		/// <summary>
		/// Tells the base class to use its four standard stored procedures for this object.
		/// </summary>
		public override bool UseStandard4Procedures
		{
			get
			{
				return true;
			}
		}
		#endregion //Procedures
		#region MID methods
		/// <summary>
		/// Marks this class as a modelled object for the base class.
		/// </summary>
		public override bool JeToModelovanyObjekt{
			get
			{
				return true;
			}
		}

		#endregion //MID methods
	}
}
