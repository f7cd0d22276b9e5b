using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Domain objekt pro 'isp_eKodyPoskytovatelOsoba'
	/// </summary>
	[Serializable]
	public class cKodyPoskytovatelOsoba: CYVETO.EDS.Base.cIsprofinCommunication
	{
		private CYVETO.MileRio.DBString utvar;
		private CYVETO.MileRio.DBString schvalil;
		private CYVETO.MileRio.DBString funkce;
		private CYVETO.MileRio.DBString vypracoval;
		private CYVETO.MileRio.DBString email;
		private CYVETO.MileRio.DBString telefon;
		private CYVETO.MileRio.DBGuid eKodyPoskytovatel_id;
		private CYVETO.MileRio.DBInt unqCheckSum;

		/// <summary>
		/// Runs the base checks first, so anything they reject fails before the e-mail is tested. A
		/// failed e-mail check throws OnlyMessageBoxException, which stops the save and shows the
		/// address in the message.
		/// </summary>
		public override void CheckBeforeSave()
		{
			base.CheckBeforeSave();
            // The e-mail is optional. A null value skips the format test, and only a present value
            // has to match the pattern.
            if (!email.IsNull)
            {
                if (!testEmailRegex(email.ToString()))
                    throw new OnlyMessageBoxException(String.Format("E-mail {0} není platná adresa.", email.ToString()));
            }
		}

		/// <summary>
		/// Returns true only when the whole address matches the pattern. A new Regex is built on
		/// every call.
		/// </summary>
		private bool testEmailRegex(string _emailAddress)
		{
			String strRegex = @"^[^@]+@([-\w]+\.)+[A-Za-z]{2,4}$";
			System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
			if (re.IsMatch(_emailAddress))
				return (true);
			else
				return (false);
		}
		
		//===========================================================================

		/// <summary>
		/// Prázdný konstruktor
		/// </summary>
		private cKodyPoskytovatelOsoba()
		{}

        /// <summary>
        /// Konstruktor pro 'cKodyPoskytovatelOsoba'
        /// </summary>
        /// <param name="sId">Id žádosti o synchronizaci</param>
        public cKodyPoskytovatelOsoba(DBGuid sId): base(sId)
		{}


		/// <summary>
		/// The name of the data store object the framework reads and writes for this type.
		/// GetRecordsCount also builds its count query from it.
		/// </summary>
		public override string SQLObjectName
		{
			get{return "_eKodyPoskytovatelOsoba";}
		}


		/// <summary>
		/// Nastaví properties (z cKodyPoskytovatelOsoba.Properties) a to ze zadaného DataRow
		/// </summary>
		/// <param name="dr">dr</param>
		/// <param name="propertiesToSet">propertiesToSet</param>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cKodyPoskytovatelOsoba.Properties[] propertiesToSet)
		{
			// Narrows the base call to this type's Properties enum, so callers can only name
			// columns of this object.
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}

		/// <summary>
		/// OVERRIDE! NUTNO OVERRIDOVAT!
		/// Nastaví properties z DataRow.
		/// </summary>
		/// <param name="dr">DataRow</param>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{
			// Every column goes through ToString() and then through the DBString, DBGuid or DBInt
			// conversion, so a DataRow of any column type is read as text first. All eight columns
			// must exist in the row, or the indexer throws.
			this.utvar = (DBString)dr["utvar"].ToString();
			this.schvalil = (DBString)dr["schvalil"].ToString();
			this.funkce = (DBString)dr["funkce"].ToString();
			this.vypracoval = (DBString)dr["vypracoval"].ToString();
			this.email = (DBString)dr["email"].ToString();
			this.telefon = (DBString)dr["telefon"].ToString();
			// The parent provider key is read from its text form into DBGuid.
			this.eKodyPoskytovatel_id = (DBGuid)dr["eKodyPoskytovatel_id"].ToString();
			// UnqCheckSum is loaded here but not written back in
			// FillDataRowFromPropertiesBeforeSaveMDA, and its property has no setter. It is
			// read-only from this object's side.
			this.unqCheckSum = (DBInt)dr["unqCheckSum"].ToString();
		}

		/// <summary>
		/// OVERRIDE! NUTNO OVERRIDOVAT!
		/// Naplní DataRow z properties.
		/// </summary>
		/// <param name="dr">DataRow</param>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
		{
				// Writes the raw .Value of each field, bypassing the access checks in the property
				// setters. Whatever is held in the field at save time goes to the row.
				dr["utvar"] = this.utvar.Value;
				dr["schvalil"] = this.schvalil.Value;
				dr["funkce"] = this.funkce.Value;
				dr["vypracoval"] = this.vypracoval.Value;
				dr["email"] = this.email.Value;
				dr["telefon"] = this.telefon.Value;
				// unqCheckSum is left out of this list on purpose, to match the read-only property
				// below.
				dr["eKodyPoskytovatel_id"] = this.eKodyPoskytovatel_id.Value;
		}

		/// <summary>
		/// Říká, že se jedná o objekt z modelovaného clusteru.
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			// Always true for this type. It marks the object as belonging to the modelled cluster.
			get{return true;}
		}
            

		/// <summary>
		/// Loadne neomezené množství dat typu 'cKodyPoskytovatelOsoba'. ('SELECT *...')
		/// </summary>
		/// <param name="sId">Id žádosti o synchronizaci</param>
		/// <param name="_where">(Default=null)Musí začínat slovem 'WHERE' eventuálně je možné zadat pouze 'TOP X' (viz. příklady v této metodě).</param>
		/// <param name="_addp">(Default=null). Zde je možné zadat další parametry do operace s data providerem. </param>
		/// <returns>Vrací List cKodyPoskytovatelOsoba loadnutych dat.</returns>
		/// <example>
		/// Loadne data beze jména. 
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id);
		/// </code>
		/// Loadne TOP 100.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, "TOP 100");
		/// </code>
		/// Loadne data s podmínkou.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, "WHERE ...");
		/// </code>
		/// Loadne TOP 100 s podmínkou.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, "TOP 100 WHERE ...");
		/// </code>
		/// Loadne data, ale vrátí pouze řádky, které obsahují buď jméno sgTest nebo sgSecondTest.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, null, CYVETODataProviderParameters.GetDefault().SetNames("sgTest", "sgSecondTest"));
		/// </code>
		/// </example>
		public static List<cKodyPoskytovatelOsoba> LoadToList(CYVETO.MileRio.DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// A temporary instance carries the request id sId into the generic loader. _where is
			// passed through as text, so it must follow the "WHERE"/"TOP X" form described above.
			return new CYVETO.EDS.Ciselniky.cKodyPoskytovatelOsoba(sId).LoadToList<CYVETO.EDS.Ciselniky.cKodyPoskytovatelOsoba>(_where, _addp);
		}

		/// <summary>
		/// Loadne neomezené množství typu 'cKodyPoskytovatelOsoba'. ('SELECT *...') 
		/// </summary>
		/// <param name="sId">Id žádosti o synchronizaci</param>
		/// <param name="expression">
		/// Je možné sestavit pouze jednoduchou podmínku s použitím operátorů: Or, And, ==, !=, &lt;= a &gt;= </param>
		/// <param name="_addp">(Default=null). Zde je možné zadat další parametry do operace s data providerem.</param>
		/// <returns>Vrací List cKodyPoskytovatelOsoba loadnutych dat.</returns>
		/// <example>
		/// Loadne data s podmínkou.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == "vysledek");
		/// </code>
		/// Loadne TOP 100 s podmínkou.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == "vysledek", CYVETODataProviderParameters.GetDefault().SetTopN(100));
		/// </code>
		/// Loadne data, ale vrátí pouze řádky, které obsahují buď jméno sgTest nebo sgSecondTest.
		/// <code>
		/// List cKodyPoskytovatelOsoba = cKodyPoskytovatelOsoba.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == "vysledek", CYVETODataProviderParameters.GetDefault().SetNames("sgTest", "sgSecondTest"));
		/// </code>
		/// </example>
		public static List<cKodyPoskytovatelOsoba> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The lambda is turned into a SQL WHERE by the expression visitor, with sId passed
			// along. Only the operators listed in the doc comment are supported.
			return new CYVETO.EDS.Ciselniky.cKodyPoskytovatelOsoba(sId).LoadToList<cKodyPoskytovatelOsoba>(Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp  );
		}

        /// <summary>   
        /// Zjišťuje počet odpovídajících záznamů v databázi.
        /// </summary>
		/// <param name="sId">Id žádosti o synchronizaci</param>
        /// <param name="expression">
        /// Je možné sestavit pouze jednoduchou podmínku s použitím operátorů: Or, And, ==, !=, &lt;= a &gt;= </param>
/// <param name="parameters">(Default=null). Zde je možné zadat další parametry do operace s data providerem.</param>
/// <returns>Vrací počet odpovídajících záznamů v databázi.</returns>
/// <example>
/// <code>
/// cKodyPoskytovatelOsoba.GetRecordsCount(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == null);
/// </code>
/// </example>
public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
{
// A throwaway instance is created only to get SQLObjectName. The count is then run with the WHERE
// built from the expression for the same sId.
return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new CYVETO.EDS.Ciselniky.cKodyPoskytovatelOsoba(sId).SQLObjectName,
sId,
CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters);
}

/// <summary>
/// Zjišťuje, zda-li jsou splněny podmínky v zadaném výrazu alespoň u jednoho záznamu v databázi.
/// </summary>
/// <param name="sId">Id žádosti o synchronizaci</param>
/// <param name="expression">
/// Je možné sestavit pouze jednoduchou podmínku s použitím operátorů: <b>Or</b>, <b>And</b>, <b>==</b>, <b>!=</b>, <b>&lt;=</b> a <b>&gt;=</b> </param>
/// <param name="parameters">(Default=null). Zde je možné zadat další parametry do operace s data providerem.</param>
/// <returns>Vrací True v případě, že existuje alespoň jeden záznam, který splňuje dané podmínky (výraz).</returns>
/// <example>
/// <code>
/// cKodyPoskytovatelOsoba.ExistsRecords(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == "vysledek");
/// </code>
/// </example>
public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
{
// Runs the full count and compares it with zero. The result is true for one or more matching
// records and false for none.
return GetRecordsCount(sId, expression, parameters) > 0;
}


/// <summary>
/// Loadne jeden záznam. SELECT *...
/// </summary>
		/// <param name="sId">Id žádosti o synchronizaci</param>
/// <param name="expression">
/// Je možné sestavit pouze jednoduchou podmínku s použitím operátorů: <b>Or</b>, <b>And</b>, <b>==</b>, <b>!=</b>, <b>&lt;=</b> a <b>&gt;=</b></param>
/// <param name="parameters">(Default=null). Zde je možné zadat další parametry do operace s data providerem.</param>
/// <param name="textProViceZaznamuOnlyMessageBoxException">Text do OnlyMessageBoxException. Chyba se samo hlásí, pokud se vyskyne více jak 1 záznam. (Default=null.)</param>
/// <returns>Vrací cKodyPoskytovatelOsoba nebo null, pokud neexistuje data odpovídající zadanému výrazu (expression).</returns>
/// <example>
/// <code>
/// cKodyPoskytovatelOsoba.GetSingleOrNull(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == "vysledek");
/// </code>
/// </example>
public static cKodyPoskytovatelOsoba GetSingleOrNull(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null ,string textProViceZaznamuOnlyMessageBoxException = null)
{
// Returns null when nothing matches. More than one match raises an error, which carries the
// optional text if one is given.
return new CYVETO.EDS.Ciselniky.cKodyPoskytovatelOsoba(sId).GetSingleOrNull<cKodyPoskytovatelOsoba>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException);
}

        /// <summary>
        /// Loadne jeden záznam. SELECT *...
        /// </summary>
		/// <param name="sId">Id žádosti o synchronizaci</param>
/// <param name="expression">
/// Je možné sestavit pouze jednoduchou podmínku s použitím operátorů: <b>Or</b>, <b>And</b>, <b>==</b>, <b>!=</b>, <b>&lt;=</b> a <b>&gt;=</b> </param>
/// <param name="parameters">(Default=null). Zde je možné zadat další parametry do operace s data providerem.</param>
/// <param name="textProViceZaznamuOnlyMessageBoxException">Text do OnlyMessageBoxException. Chyba se samo hlásí, pokud se vyskyne více jak 1 záznam. (Default=null.)</param>
/// <param name="textProNullOnlyMessageBoxException">Text do OnlyMessageBoxException. Chyba se samo hlásí, pokud neexistuje data odpovídající zadanému výrazu (expression). (Default=null.)</param>
/// <returns>Vrací cKodyPoskytovatelOsoba nebo generuje chybu.</returns>
/// <example>
/// <code>
/// cKodyPoskytovatelOsoba.GetSingle(cUser.GetCurrentUser().SynchZadost_Id, p => p.Email == "vysledek");
/// </code>
/// </example>
public static cKodyPoskytovatelOsoba GetSingle(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatelOsoba, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
{
// Unlike GetSingleOrNull, this also raises an error when nothing matches, so callers never receive
// null.
return new CYVETO.EDS.Ciselniky.cKodyPoskytovatelOsoba(sId).GetSingle<cKodyPoskytovatelOsoba>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
}


		/// <summary>
		/// Pokud zde něco existuje, značí to, že se se záznamem nedělá kompletní SELECT ale loadnou se pouze uvedené objekty. Jedná se o optimalizaci.
		/// </summary>
		public override List<string> OnlySelectColumns
		{
			// The base value is returned on each read.
			get
			{
				// The base selection is kept, so every column read by
				// FillPropertiesFromDataRowAfterLoadMDA is loaded.
				return base.OnlySelectColumns;
			}
		}


		//===========================================================================
		// START PROPERTIES
		//===========================================================================

		/// <summary>
		/// Hodnota ve sloupci 'utvar' s datovým typem 'nvarchar'.
		/// </summary>
		public CYVETO.MileRio.DBString Utvar
		{
			set
			{
			// Without write rights, the setter throws only when the new value is neither
			// AccessDeny nor equal to the current value. Assigning the same value, or the
			// AccessDeny marker read back from the getter, is silently ignored. This lets a denied
			// field be copied back without failing.
			if (!this.IsAccessWrite("utvar")  && (value != DBString.AccessDeny) && !utvar.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/utvar)");
				else
					if (this.IsAccessWrite("utvar")   )
						utvar = value;
			}
			// Without read rights, the getter returns the AccessDeny marker instead of the stored
			// value. The setter above accepts that marker as a no-op.
			get{if (this.IsAccessRead("utvar")) return utvar; else return DBString.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'schvalil' s datovým typem 'nvarchar'.
		/// </summary>
		public CYVETO.MileRio.DBString Schvalil
		{
			set
			{
			// Same rule as Utvar: the setter throws only on a real change without write rights,
			// and stores the value only with write rights.
			if (!this.IsAccessWrite("schvalil")  && (value != DBString.AccessDeny) && !schvalil.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/schvalil)");
				else
					if (this.IsAccessWrite("schvalil")   )
						schvalil = value;
			}
			// Returns AccessDeny when the field may not be read.
			get{if (this.IsAccessRead("schvalil")) return schvalil; else return DBString.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'funkce' s datovým typem 'nvarchar'.
		/// </summary>
		public CYVETO.MileRio.DBString Funkce
		{
			set
			{
			// Same write rule: an unchanged value or AccessDeny is ignored when write rights are
			// missing.
			if (!this.IsAccessWrite("funkce")  && (value != DBString.AccessDeny) && !funkce.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/funkce)");
				else
					if (this.IsAccessWrite("funkce")   )
						funkce = value;
			}
			// Returns AccessDeny when the field may not be read.
			get{if (this.IsAccessRead("funkce")) return funkce; else return DBString.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'vypracoval' s datovým typem 'nvarchar'.
		/// </summary>
		public CYVETO.MileRio.DBString Vypracoval
		{
			set
			{
			// Same write rule: the setter throws only when an actual change is attempted without
			// write rights.
			if (!this.IsAccessWrite("vypracoval")  && (value != DBString.AccessDeny) && !vypracoval.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/vypracoval)");
				else
					if (this.IsAccessWrite("vypracoval")   )
						vypracoval = value;
			}
			// Returns AccessDeny when the field may not be read.
			get{if (this.IsAccessRead("vypracoval")) return vypracoval; else return DBString.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'email' s datovým typem 'nvarchar'.
		/// </summary>
		public CYVETO.MileRio.DBString Email
		{
			set
			{
			// The access check runs only on assignment. The format is validated later, in
			// CheckBeforeSave, so an invalid address can be held here until the save is attempted.
			if (!this.IsAccessWrite("email")  && (value != DBString.AccessDeny) && !email.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/email)");
				else
					if (this.IsAccessWrite("email")   )
						email = value;
			}
			// Returns AccessDeny when the field may not be read.
			get{if (this.IsAccessRead("email")) return email; else return DBString.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'telefon' s datovým typem 'nvarchar'.
		/// </summary>
		public CYVETO.MileRio.DBString Telefon
		{
			set
			{
			// Same write rule: an unchanged value or AccessDeny is ignored when write rights are
			// missing.
			if (!this.IsAccessWrite("telefon")  && (value != DBString.AccessDeny) && !telefon.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/telefon)");
				else
					if (this.IsAccessWrite("telefon")   )
						telefon = value;
			}
			// Returns AccessDeny when the field may not be read.
			get{if (this.IsAccessRead("telefon")) return telefon; else return DBString.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'eKodyPoskytovatel_id' s datovým typem 'uniqueidentifier'.
		/// </summary>
		public CYVETO.MileRio.DBGuid EKodyPoskytovatel_id
		{
			set
			{
			// The parent key follows the same write rule. Comparison uses DBGuid equality and the
			// DBGuid.AccessDeny marker.
			if (!this.IsAccessWrite("eKodyPoskytovatel_id")  && (value != DBGuid.AccessDeny) && !eKodyPoskytovatel_id.Equals(value)   )
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatelOsoba/eKodyPoskytovatel_id)");
				else
					if (this.IsAccessWrite("eKodyPoskytovatel_id")   )
						eKodyPoskytovatel_id = value;
			}
			// Returns DBGuid.AccessDeny when the key may not be read.
			get{if (this.IsAccessRead("eKodyPoskytovatel_id")) return eKodyPoskytovatel_id; else return DBGuid.AccessDeny; }
		}
		//---------------------------------------------------------------------------

		/// <summary>
		/// Hodnota ve sloupci 'unqCheckSum' s datovým typem 'int'.
		/// </summary>
		public CYVETO.MileRio.DBInt UnqCheckSum
		{
			// Get-only property. The value comes only from loading and can still be hidden by read
			// rights.
			get{if (this.IsAccessRead("unqCheckSum")) return unqCheckSum; else return DBInt.AccessDeny; }
		}
		//---------------------------------------------------------------------------
		
		/// <summary>
		/// Používá se pro určení sloupců pro práci s daty (SELECT X, Y, Z...) nebo pro nastavení properties v metodách jako: SetPropertiesFromDataRow().
		/// </summary>
		public enum Properties 
		{
			/// <summary>
			/// Hodnota ve sloupci 'ID' s datovým typem 'int'.
			/// </summary>
			ID,
			/// <summary>
			/// Hodnota ve sloupci 'utvar' s datovým typem 'nvarchar'.
			/// </summary>
			Utvar,
			/// <summary>
			/// Hodnota ve sloupci 'schvalil' s datovým typem 'nvarchar'.
			/// </summary>
			Schvalil,
			/// <summary>
			/// Hodnota ve sloupci 'funkce' s datovým typem 'nvarchar'.
			/// </summary>
			Funkce,
			/// <summary>
			/// Hodnota ve sloupci 'vypracoval' s datovým typem 'nvarchar'.
			/// </summary>
			Vypracoval,
			/// <summary>
			/// Hodnota ve sloupci 'email' s datovým typem 'nvarchar'.
			/// </summary>
			Email,
			/// <summary>
			/// Hodnota ve sloupci 'telefon' s datovým typem 'nvarchar'.
			/// </summary>
			Telefon,
			/// <summary>
			/// Hodnota ve sloupci 'eKodyPoskytovatel_id' s datovým typem 'uniqueidentifier'.
			/// </summary>
			EKodyPoskytovatel_id,
			/// <summary>
			/// Hodnota ve sloupci 'unqCheckSum' s datovým typem 'int'.
			/// </summary>
			UnqCheckSum
		}
	}
}
