/*
 * Represents one cSORegistrSmluv record as a historic business object whose typed, access-checked
 * properties mirror its columns one to one. Rows come in through
 * FillPropertiesFromDataRowAfterLoadMDA and go back out through
 * FillDataRowFromPropertiesBeforeSaveMDA; both work on the private backing fields, while other
 * code goes through public properties that consult IsAccessRead and IsAccessWrite. Before a save,
 * CheckBeforeSave queries cSORegistrSmluv, cSmlouva and cObjednavka and stops the save with a
 * message box exception at the first rule that fails. Static helpers find the record linked to a
 * document, fetch responsible person data for a user, and load lists by a SQL fragment or a
 * lambda.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys.SQLUtils;



namespace CYVETO.AvisME.RegistrSmluv
{
   	[Serializable()]
	public class cSORegistrSmluv : SmallHistoricObject
	{
	#region Enums

	/// <summary>
	/// Ordinal identifiers for the persisted properties, numbered 0 to 22 with ID first and the
	/// rest in the same order as the columns in the fill methods; pass a subset to
	/// SetPropertiesFromDataRow to choose which properties to set.
	/// </summary>
	public enum Properties
	{
		ID = 0,
		CisloDokladu = 1,
		CisloDokladuRS = 2,
		TypDokladuRS = 3,
		DatumDoruceni = 4,
		DatumExportu = 5,
		DatumZverejneniRS = 6,
		OdpovednaOsobaJmeno = 7,
		OdpovednaOsobaPrijmeni = 8,
		OdpovednaOsobaPozice = 9,
		CisloSmlouvy = 10,
		CisloSmlouvyRS = 11,
		DatumPodpisuSmlouvy = 12,
		CisloObjednavky = 13,
		CisloObjednavkyRS = 14,
		DatumVystaveniObjednavky = 15,
		Stav = 16,
		CACDefinovatelnyCiselnik_id = 17,
		CEFEkologickaFaktura_id = 18,
		CFaPrijatyDoklad_id = 19,
		CFaVydanyDoklad_id = 20,
		CObjednavka_id = 21,
		CSmlouva_id = 22
	}

	/// <summary>
	/// Member names are written verbatim into SQL by GetIdSORegistrSmluvZalozka, so each must equal
	/// a column of cSORegistrSmluv exactly and renaming a member changes the query; the numeric
	/// values are not used here.
	/// </summary>
	public enum VazebniSloupec_id
	{
		cFaPrijatyDoklad_id,
		cFaVydanyDoklad_id,
		cEFEkologickaFaktura_id,
		cSmlouva_id,
		cObjednavka_id
	}
    
    /// <summary>
    /// Finds the id of the cSORegistrSmluv row linked to a document through one linking column.
    /// Returns null without querying when cDoklad_id is null or empty, and also when no row
    /// matches; with several matches only the first row's id is returned. Example:
    /// (VazebniSloupec_id.cSmlouva_id, "abc") produces the filter " cSmlouva_id = 'abc' ".
    /// </summary>
    public static string GetIdSORegistrSmluvZalozka(VazebniSloupec_id cVazebniSloupec_id, string cDoklad_id, DBGuid _sId)
    {
        string cSORegistrSmluv_id = null;

        if (!string.IsNullOrEmpty(cDoklad_id))
        {
            // Single quotes in the document id are doubled so the value stays inside the quoted
            // SQL literal, and the enum member's name, not its number, becomes the column name.
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSORegistrSmluv", _sId, null, string.Format(" {0} = '{1}' ", cVazebniSloupec_id, cDoklad_id.Replace("'", "''")));
            if (dt.Rows.Count > 0)
                cSORegistrSmluv_id = dt.Rows[0]["id"].ToString();
        }
        // Null here means either no document id was given or no linked record exists; callers
        // cannot tell the two apart from the result.
        return cSORegistrSmluv_id;
    }

    /// <summary>
    /// Passes the user id as text to the cSORegistrSmluvOdpovednaOsoba data store object and
    /// returns its table unchanged; the columns of the result come from that object.
    /// </summary>
    public static DataTable GetOdpovednaOsoba(DBString _cUzivatel_id, DBGuid _sId)
    {
        DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSORegistrSmluvOdpovednaOsoba", _sId, _cUzivatel_id.ToString());
        return dt;
    }

    /// <summary>
    /// Validation run before saving: the base checks go first, then five rules in fixed order, and
    /// the first failing rule throws OnlyMessageBoxException so later rules are not evaluated. Each
    /// rule applies only when its field is non-blank after ToString, so empty or whitespace values
    /// skip it. All lookups use Session.Current.ID, not a session stored on the object.
    /// </summary>
    public override void CheckBeforeSave()
    {
        base.CheckBeforeSave();
        // Stays null and is passed to every count query below, so all of them run with the
        // provider's default parameters.
        CYVETODataCommunication.CYVETODataProviderParameters addp = null;

        #region cisloDokladuRS

        if (!string.IsNullOrWhiteSpace(cisloDokladuRS.ToString()))
        {
            // Uniqueness of cisloDokladuRS among cSORegistrSmluv rows; quotes in the value are
            // doubled before it is embedded.
            string sWHERE = string.Format("HL.[cisloDokladuRS]='{0}'", cisloDokladuRS.ToString().Replace("'", "''"));
            // For an already stored object its own row is excluded, otherwise re-saving an
            // unchanged record would count itself and fail; a new object has no row yet, so any
            // match is a duplicate.
            if (!JeToNovyObjekt) sWHERE += string.Format(" and HL.[id] != '{0}'", ID);
            // A count above zero means another record already carries this value.
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("cSORegistrSmluv", Session.Current.ID, sWHERE, addp) > 0)
            {
                throw new OnlyMessageBoxException("ID dokladu z RS musí být unikátní.");
            }
        }

        #endregion

        #region cislo smlouvy

        if (!string.IsNullOrWhiteSpace(cisloSmlouvy.ToString()))
        {
            // An existence check, not a uniqueness check: the value must match the cislo column of
            // at least one cSmlouva row.
            string sWHERE = string.Format("HL.[cislo]='{0}'", cisloSmlouvy.ToString().Replace("'", "''"));
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("cSmlouva", Session.Current.ID, sWHERE, addp) == 0)
            {
                throw new OnlyMessageBoxException("Číslo smlouvy zadané na záložce Povinnost zveřejnění v RS neexistuje. Prosím zadejte správné číslo smlouvy.");
            }
        }

        #endregion

        #region cisloSmlouvyRS

        if (!string.IsNullOrWhiteSpace(cisloSmlouvyRS.ToString()))
        {
            // cisloSmlouvyRS must equal the cisloDokladuRS of some other cSORegistrSmluv record.
            // Example: if a stored record has cisloDokladuRS "123", entering "123" here passes,
            // while for an existing object a match found only on its own row fails because that
            // row is excluded.
            string sWHERE = string.Format("HL.[cisloDokladuRS]='{0}'", cisloSmlouvyRS.ToString().Replace("'", "''"));
            if (!JeToNovyObjekt) sWHERE += string.Format(" and HL.[id] != '{0}'", ID); // smlouva se našla v DB ale jedná se o stejný objekt 
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("cSORegistrSmluv", Session.Current.ID, sWHERE, addp) == 0)
            {
                throw new OnlyMessageBoxException("ID smlouvy z RS musí existovat ve sloupci ID dokladu z RS.");
            }
        }

        #endregion

        #region cisloObjednavky

        if (!string.IsNullOrWhiteSpace(cisloObjednavky.ToString()))
        {
            // Matches against the cislo column of cObjednavka and uses the alias o instead of HL,
            // which the other lookups use.
            string sWHERE = string.Format("o.[cislo] ='{0}'", cisloObjednavky.ToString().Replace("'", "''"));
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("cObjednavka", Session.Current.ID, sWHERE, addp) == 0)
            {
                throw new OnlyMessageBoxException("Číslo objednávky zadané na záložce Povinnost zveřejnění v RS neexistuje. Prosím zadejte správné číslo objednávky.");
            }
        }

        #endregion

        #region cisloObjednavkyRS

        if (!string.IsNullOrWhiteSpace(cisloObjednavkyRS.ToString()))
        {
            // Same rule as for cisloSmlouvyRS: the order id from RS must appear as cisloDokladuRS
            // on another record, with the object's own row excluded once it is stored.
            string sWHERE = string.Format("HL.[cisloDokladuRS]='{0}'", cisloObjednavkyRS.ToString().Replace("'", "''"));
            if (!JeToNovyObjekt) sWHERE += string.Format(" and HL.[id] != '{0}'", ID); // smlouva se našla v DB ale jedná se o stejný objekt 
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("cSORegistrSmluv", Session.Current.ID, sWHERE, addp) == 0)
            {
                throw new OnlyMessageBoxException("ID objednávky z RS musí existovat ve sloupci ID dokladu z RS.");
            }
        }

        #endregion
    }

    #endregion

    #region Constructors

    /// <summary>
    /// The session id goes to the base constructor; new instances start with stav "V", and loaded
    /// records replace it from the stav column in FillPropertiesFromDataRowAfterLoadMDA.
    /// </summary>
    public cSORegistrSmluv(DBGuid sId)
		: base(sId)
	{
        stav = "V"; //výchozí stav (u objektu)
    }

#endregion

#region BaseObject Members

	 /// <summary>
	 /// Name of the data store object for this type; the same literal appears directly in
	 /// CheckBeforeSave and GetIdSORegistrSmluvZalozka, so a rename must change all of them.
	 /// </summary>
	 public override string SQLObjectName
	{
		get
		{
			return "cSORegistrSmluv";
		}
	}

	/// <summary>
	/// Typed front for the base method that limits the selectable properties to this class's
	/// Properties enum.
	/// </summary>
	public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
	{
		base.SetPropertiesFromDataRow(dr, propertiesToSet);
	}

    /// <summary>
    /// Copies each column into the private backing fields, not the public properties, so access
    /// checks do not apply while loading. Every value goes through ToString first, so a DBNull
    /// column becomes an empty string. Each listed column must exist in the row, otherwise the
    /// DataRow indexer throws.
    /// </summary>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
		cisloDokladu = dr["cisloDokladu"].ToString();
		cisloDokladuRS = dr["cisloDokladuRS"].ToString();
		typDokladuRS = dr["typDokladuRS"].ToString();
		datumDoruceni = dr["datumDoruceni"].ToString();
		datumExportu = dr["datumExportu"].ToString();
		datumZverejneniRS = dr["datumZverejneniRS"].ToString();
		odpovednaOsobaJmeno = dr["odpovednaOsobaJmeno"].ToString();
		odpovednaOsobaPrijmeni = dr["odpovednaOsobaPrijmeni"].ToString();
		odpovednaOsobaPozice = dr["odpovednaOsobaPozice"].ToString();
		cisloSmlouvy = dr["cisloSmlouvy"].ToString();
		cisloSmlouvyRS = dr["cisloSmlouvyRS"].ToString();
		datumPodpisuSmlouvy = dr["datumPodpisuSmlouvy"].ToString();
		cisloObjednavky = dr["cisloObjednavky"].ToString();
		cisloObjednavkyRS = dr["cisloObjednavkyRS"].ToString();
		datumVystaveniObjednavky = dr["datumVystaveniObjednavky"].ToString();
		stav = dr["stav"].ToString();
		cACDefinovatelnyCiselnik_id = dr["cACDefinovatelnyCiselnik_id"].ToString();
		cEFEkologickaFaktura_id = dr["cEFEkologickaFaktura_id"].ToString();
		cFaPrijatyDoklad_id = dr["cFaPrijatyDoklad_id"].ToString();
		cFaVydanyDoklad_id = dr["cFaVydanyDoklad_id"].ToString();
		cObjednavka_id = dr["cObjednavka_id"].ToString();
		cSmlouva_id = dr["cSmlouva_id"].ToString();
	}

    /// <summary>
    /// Mirror of the load: writes the Value of each backing field into the column of the same name.
    /// Because it reads the fields directly, values hidden by the getters are still written back as
    /// stored.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
		dr["cisloDokladu"] = cisloDokladu.Value;
		dr["cisloDokladuRS"] = cisloDokladuRS.Value;
		dr["typDokladuRS"] = typDokladuRS.Value;
		dr["datumDoruceni"] = datumDoruceni.Value;
		dr["datumExportu"] = datumExportu.Value;
		dr["datumZverejneniRS"] = datumZverejneniRS.Value;
		dr["odpovednaOsobaJmeno"] = odpovednaOsobaJmeno.Value;
		dr["odpovednaOsobaPrijmeni"] = odpovednaOsobaPrijmeni.Value;
		dr["odpovednaOsobaPozice"] = odpovednaOsobaPozice.Value;
		dr["cisloSmlouvy"] = cisloSmlouvy.Value;
		dr["cisloSmlouvyRS"] = cisloSmlouvyRS.Value;
		dr["datumPodpisuSmlouvy"] = datumPodpisuSmlouvy.Value;
		dr["cisloObjednavky"] = cisloObjednavky.Value;
		dr["cisloObjednavkyRS"] = cisloObjednavkyRS.Value;
		dr["datumVystaveniObjednavky"] = datumVystaveniObjednavky.Value;
		dr["stav"] = stav.Value;
		dr["cACDefinovatelnyCiselnik_id"] = cACDefinovatelnyCiselnik_id.Value;
		dr["cEFEkologickaFaktura_id"] = cEFEkologickaFaktura_id.Value;
		dr["cFaPrijatyDoklad_id"] = cFaPrijatyDoklad_id.Value;
		dr["cFaVydanyDoklad_id"] = cFaVydanyDoklad_id.Value;
		dr["cObjednavka_id"] = cObjednavka_id.Value;
		dr["cSmlouva_id"] = cSmlouva_id.Value;
	}

	/// <summary>
	/// Constant true for every instance of this type.
	/// </summary>
	public override bool JeToModelovanyObjekt
	{
		get
		{
			return true;
		}
	}
#endregion

#region LoadersToList

	#region LoadToList 
	/// <summary>
	/// Funkce LoadToList načte seznam objektů ze serveru,  které splňují daná kritéria. 
	/// </summary>
	/// <param name="sId">ID session ve které se má aplikace zalogovat na databázi</param>
	/// <param name="_where">Doplňek T-SQL klauzule WHERE omezující výber načítaných dat</param>
	/// <param name="_addp">Rozšířené parametry pro připojení k databázi (transakce, commandTimeout...). CYVETODataProviderParameters pro připojení objektu k databázi lze přidat do konfiguračného souboru ve formatu POST.CommandTimeout: XY (příklad)</param>
	/// <returns>Seznam objektů cSORegistrSmluv</returns>
	public static List<cSORegistrSmluv> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
	{
		// The temporary instance only supplies the session and the type to the inherited generic
		// loader; a null _where is passed on unchanged.
		return new cSORegistrSmluv(sId).LoadToList<cSORegistrSmluv>(_where, _addp);
	}


	/// <summary>
	/// Funkce LoadToList načte seznam objektů ze serveru,  které splňují daná kritéria. 
	/// </summary>
	/// <param name="sId">ID session ve které se má aplikace zalogovat na databázi</param>
	/// <param name="expression">Lambda expression nahrazující klauzuli T-SQL WHERE obsahující výraz omezující výber načítaných dat</param>
	/// <param name="_addp">Rozšířené parametry pro připojení k databázi (transakce, commandTimeout...). CYVETODataProviderParameters pro připojení objektu k databázi lze přidat do konfiguračného souboru ve formatu POST.CommandTimeout: XY (příklad)</param>
	/// <returns>Seznam objektů cSORegistrSmluv</returns>
	public static List<cSORegistrSmluv> LoadToList(DBGuid sId, Expression<Func<cSORegistrSmluv, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
	{
		// The lambda is first turned into SQL WHERE text, then loading follows the same path as
		// the string overload.
		string whereClause = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
		return new cSORegistrSmluv(sId).LoadToList<cSORegistrSmluv>(whereClause, _addp);
	}


	#endregion
#endregion



		/// <summary>
		/// Each backing field below pairs with a public property built the same way, and both fill
		/// methods read and write these fields directly.
		/// </summary>
		private DBString cisloDokladu;
		/// <summary>
		/// The setter throws OnlyInformationException only when write access is missing, the value
		/// is not DBString.AccessDeny, and it differs from the current one. Without rights,
		/// assigning AccessDeny or an unchanged value is silently ignored. The getter returns
		/// DBString.AccessDeny instead of the value when read access is missing.
		/// </summary>
		public DBString CisloDokladu
		{
			set 
			{ 
				if ((!IsAccessWrite("cisloDokladu")) &&
					(value != DBString.AccessDeny) && 
					(cisloDokladu != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cisloDokladu)"));
				}
				// The assignment needs write access on its own, because the check above throws
				// only for a real change and lets the silent cases fall through.
				if (IsAccessWrite("cisloDokladu")) cisloDokladu = value;
			}
			get
			{ 
				if (IsAccessRead("cisloDokladu")) return cisloDokladu;
				else return DBString.AccessDeny;
			}
		}
		
		/// <summary>
		/// Must be unique among cSORegistrSmluv records when non-blank; CheckBeforeSave also looks
		/// up cisloSmlouvyRS and cisloObjednavkyRS of records in this column.
		/// </summary>
		private DBString cisloDokladuRS;
		public DBString CisloDokladuRS
		{
			set 
			{ 
				if ((!IsAccessWrite("cisloDokladuRS")) &&
					(value != DBString.AccessDeny) && 
					(cisloDokladuRS != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cisloDokladuRS)"));
				}
				if (IsAccessWrite("cisloDokladuRS")) cisloDokladuRS = value;
			}
			get
			{ 
				if (IsAccessRead("cisloDokladuRS")) return cisloDokladuRS;
				else return DBString.AccessDeny;
			}
		}
		
		private DBString typDokladuRS;
		public DBString TypDokladuRS
		{
			set 
			{ 
				if ((!IsAccessWrite("typDokladuRS")) &&
					(value != DBString.AccessDeny) && 
					(typDokladuRS != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/typDokladuRS)"));
				}
				if (IsAccessWrite("typDokladuRS")) typDokladuRS = value;
			}
			get
			{ 
				if (IsAccessRead("typDokladuRS")) return typDokladuRS;
				else return DBString.AccessDeny;
			}
		}
		
		/// <summary>
		/// The date properties follow the same pattern, with DBDateTime.AccessDeny as the value for
		/// denied access.
		/// </summary>
		private DBDateTime datumDoruceni;
		public DBDateTime DatumDoruceni
		{
			set 
			{ 
				if ((!IsAccessWrite("datumDoruceni")) &&
					(value != DBDateTime.AccessDeny) && 
					(datumDoruceni != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/datumDoruceni)"));
				}
				if (IsAccessWrite("datumDoruceni")) datumDoruceni = value;
			}
			get
			{ 
				if (IsAccessRead("datumDoruceni")) return datumDoruceni;
				else return DBDateTime.AccessDeny;
			}
		}
		
		private DBDateTime datumExportu;
		public DBDateTime DatumExportu
		{
			set 
			{ 
				if ((!IsAccessWrite("datumExportu")) &&
					(value != DBDateTime.AccessDeny) && 
					(datumExportu != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/datumExportu)"));
				}
				if (IsAccessWrite("datumExportu")) datumExportu = value;
			}
			get
			{ 
				if (IsAccessRead("datumExportu")) return datumExportu;
				else return DBDateTime.AccessDeny;
			}
		}
		
		private DBDateTime datumZverejneniRS;
		public DBDateTime DatumZverejneniRS
		{
			set 
			{ 
				if ((!IsAccessWrite("datumZverejneniRS")) &&
					(value != DBDateTime.AccessDeny) && 
					(datumZverejneniRS != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/datumZverejneniRS)"));
				}
				if (IsAccessWrite("datumZverejneniRS")) datumZverejneniRS = value;
			}
			get
			{ 
				if (IsAccessRead("datumZverejneniRS")) return datumZverejneniRS;
				else return DBDateTime.AccessDeny;
			}
		}
		
		private DBString odpovednaOsobaJmeno;
		public DBString OdpovednaOsobaJmeno
		{
			set 
			{ 
				if ((!IsAccessWrite("odpovednaOsobaJmeno")) &&
					(value != DBString.AccessDeny) && 
					(odpovednaOsobaJmeno != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/odpovednaOsobaJmeno)"));
				}
				if (IsAccessWrite("odpovednaOsobaJmeno")) odpovednaOsobaJmeno = value;
			}
			get
			{ 
				if (IsAccessRead("odpovednaOsobaJmeno")) return odpovednaOsobaJmeno;
				else return DBString.AccessDeny;
			}
		}
		
		private DBString odpovednaOsobaPrijmeni;
		public DBString OdpovednaOsobaPrijmeni
		{
			set 
			{ 
				if ((!IsAccessWrite("odpovednaOsobaPrijmeni")) &&
					(value != DBString.AccessDeny) && 
					(odpovednaOsobaPrijmeni != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/odpovednaOsobaPrijmeni)"));
				}
				if (IsAccessWrite("odpovednaOsobaPrijmeni")) odpovednaOsobaPrijmeni = value;
			}
			get
			{ 
				if (IsAccessRead("odpovednaOsobaPrijmeni")) return odpovednaOsobaPrijmeni;
				else return DBString.AccessDeny;
			}
		}
		
		private DBString odpovednaOsobaPozice;
		public DBString OdpovednaOsobaPozice
		{
			set 
			{ 
				if ((!IsAccessWrite("odpovednaOsobaPozice")) &&
					(value != DBString.AccessDeny) && 
					(odpovednaOsobaPozice != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/odpovednaOsobaPozice)"));
				}
				if (IsAccessWrite("odpovednaOsobaPozice")) odpovednaOsobaPozice = value;
			}
			get
			{ 
				if (IsAccessRead("odpovednaOsobaPozice")) return odpovednaOsobaPozice;
				else return DBString.AccessDeny;
			}
		}
		
		/// <summary>
		/// Checked in CheckBeforeSave to match the cislo of an existing cSmlouva row.
		/// </summary>
		private DBString cisloSmlouvy;
		public DBString CisloSmlouvy
		{
			set 
			{ 
				if ((!IsAccessWrite("cisloSmlouvy")) &&
					(value != DBString.AccessDeny) && 
					(cisloSmlouvy != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cisloSmlouvy)"));
				}
				if (IsAccessWrite("cisloSmlouvy")) cisloSmlouvy = value;
			}
			get
			{ 
				if (IsAccessRead("cisloSmlouvy")) return cisloSmlouvy;
				else return DBString.AccessDeny;
			}
		}
		
		/// <summary>
		/// Checked in CheckBeforeSave to match the cisloDokladuRS of another cSORegistrSmluv
		/// record.
		/// </summary>
		private DBString cisloSmlouvyRS;
		public DBString CisloSmlouvyRS
		{
			set 
			{ 
				if ((!IsAccessWrite("cisloSmlouvyRS")) &&
					(value != DBString.AccessDeny) && 
					(cisloSmlouvyRS != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cisloSmlouvyRS)"));
				}
				if (IsAccessWrite("cisloSmlouvyRS")) cisloSmlouvyRS = value;
			}
			get
			{ 
				if (IsAccessRead("cisloSmlouvyRS")) return cisloSmlouvyRS;
				else return DBString.AccessDeny;
			}
		}
		
		private DBDateTime datumPodpisuSmlouvy;
		public DBDateTime DatumPodpisuSmlouvy
		{
			set 
			{ 
				if ((!IsAccessWrite("datumPodpisuSmlouvy")) &&
					(value != DBDateTime.AccessDeny) && 
					(datumPodpisuSmlouvy != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/datumPodpisuSmlouvy)"));
				}
				if (IsAccessWrite("datumPodpisuSmlouvy")) datumPodpisuSmlouvy = value;
			}
			get
			{ 
				if (IsAccessRead("datumPodpisuSmlouvy")) return datumPodpisuSmlouvy;
				else return DBDateTime.AccessDeny;
			}
		}
		
		/// <summary>
		/// Checked in CheckBeforeSave to match the cislo of an existing cObjednavka row.
		/// </summary>
		private DBString cisloObjednavky;
		public DBString CisloObjednavky
		{
			set 
			{ 
				if ((!IsAccessWrite("cisloObjednavky")) &&
					(value != DBString.AccessDeny) && 
					(cisloObjednavky != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cisloObjednavky)"));
				}
				if (IsAccessWrite("cisloObjednavky")) cisloObjednavky = value;
			}
			get
			{ 
				if (IsAccessRead("cisloObjednavky")) return cisloObjednavky;
				else return DBString.AccessDeny;
			}
		}
		
		/// <summary>
		/// Checked like cisloSmlouvyRS, against the cisloDokladuRS of another record.
		/// </summary>
		private DBString cisloObjednavkyRS;
		public DBString CisloObjednavkyRS
		{
			set 
			{ 
				if ((!IsAccessWrite("cisloObjednavkyRS")) &&
					(value != DBString.AccessDeny) && 
					(cisloObjednavkyRS != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cisloObjednavkyRS)"));
				}
				if (IsAccessWrite("cisloObjednavkyRS")) cisloObjednavkyRS = value;
			}
			get
			{ 
				if (IsAccessRead("cisloObjednavkyRS")) return cisloObjednavkyRS;
				else return DBString.AccessDeny;
			}
		}
		
		private DBDateTime datumVystaveniObjednavky;
		public DBDateTime DatumVystaveniObjednavky
		{
			set 
			{ 
				if ((!IsAccessWrite("datumVystaveniObjednavky")) &&
					(value != DBDateTime.AccessDeny) && 
					(datumVystaveniObjednavky != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/datumVystaveniObjednavky)"));
				}
				if (IsAccessWrite("datumVystaveniObjednavky")) datumVystaveniObjednavky = value;
			}
			get
			{ 
				if (IsAccessRead("datumVystaveniObjednavky")) return datumVystaveniObjednavky;
				else return DBDateTime.AccessDeny;
			}
		}
		
		/// <summary>
		/// Set to "V" by the constructor for new objects and overwritten when a row is loaded.
		/// </summary>
		private DBString stav;
		public DBString Stav
		{
			set 
			{ 
				if ((!IsAccessWrite("stav")) &&
					(value != DBString.AccessDeny) && 
					(stav != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/stav)"));
				}
				if (IsAccessWrite("stav")) stav = value;
			}
			get
			{ 
				if (IsAccessRead("stav")) return stav;
				else return DBString.AccessDeny;
			}
		}
		
		/// <summary>
		/// The GUID link properties use DBGuid.AccessDeny as the denied value; unlike the five link
		/// columns below, this one has no member in VazebniSloupec_id.
		/// </summary>
		private DBGuid cACDefinovatelnyCiselnik_id;
		public DBGuid CACDefinovatelnyCiselnik_id
		{
			set 
			{ 
				if ((!IsAccessWrite("cACDefinovatelnyCiselnik_id")) &&
					(value != DBGuid.AccessDeny) && 
					(cACDefinovatelnyCiselnik_id != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cACDefinovatelnyCiselnik_id)"));
				}
				if (IsAccessWrite("cACDefinovatelnyCiselnik_id")) cACDefinovatelnyCiselnik_id = value;
			}
			get
			{ 
				if (IsAccessRead("cACDefinovatelnyCiselnik_id")) return cACDefinovatelnyCiselnik_id;
				else return DBGuid.AccessDeny;
			}
		}
		
		/// <summary>
		/// One of the linking columns that GetIdSORegistrSmluvZalozka can search through
		/// VazebniSloupec_id.cEFEkologickaFaktura_id.
		/// </summary>
		private DBGuid cEFEkologickaFaktura_id;
		public DBGuid CEFEkologickaFaktura_id
		{
			set 
			{ 
				if ((!IsAccessWrite("cEFEkologickaFaktura_id")) &&
					(value != DBGuid.AccessDeny) && 
					(cEFEkologickaFaktura_id != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cEFEkologickaFaktura_id)"));
				}
				if (IsAccessWrite("cEFEkologickaFaktura_id")) cEFEkologickaFaktura_id = value;
			}
			get
			{ 
				if (IsAccessRead("cEFEkologickaFaktura_id")) return cEFEkologickaFaktura_id;
				else return DBGuid.AccessDeny;
			}
		}
		
		/// <summary>
		/// Searched by GetIdSORegistrSmluvZalozka when called with
		/// VazebniSloupec_id.cFaPrijatyDoklad_id.
		/// </summary>
		private DBGuid cFaPrijatyDoklad_id;
		public DBGuid CFaPrijatyDoklad_id
		{
			set 
			{ 
				if ((!IsAccessWrite("cFaPrijatyDoklad_id")) &&
					(value != DBGuid.AccessDeny) && 
					(cFaPrijatyDoklad_id != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cFaPrijatyDoklad_id)"));
				}
				if (IsAccessWrite("cFaPrijatyDoklad_id")) cFaPrijatyDoklad_id = value;
			}
			get
			{ 
				if (IsAccessRead("cFaPrijatyDoklad_id")) return cFaPrijatyDoklad_id;
				else return DBGuid.AccessDeny;
			}
		}
		
		/// <summary>
		/// Searched by GetIdSORegistrSmluvZalozka when called with
		/// VazebniSloupec_id.cFaVydanyDoklad_id.
		/// </summary>
		private DBGuid cFaVydanyDoklad_id;
		public DBGuid CFaVydanyDoklad_id
		{
			set 
			{ 
				if ((!IsAccessWrite("cFaVydanyDoklad_id")) &&
					(value != DBGuid.AccessDeny) && 
					(cFaVydanyDoklad_id != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cFaVydanyDoklad_id)"));
				}
				if (IsAccessWrite("cFaVydanyDoklad_id")) cFaVydanyDoklad_id = value;
			}
			get
			{ 
				if (IsAccessRead("cFaVydanyDoklad_id")) return cFaVydanyDoklad_id;
				else return DBGuid.AccessDeny;
			}
		}
		
		/// <summary>
		/// Searched by GetIdSORegistrSmluvZalozka when called with
		/// VazebniSloupec_id.cObjednavka_id.
		/// </summary>
		private DBGuid cObjednavka_id;
		public DBGuid CObjednavka_id
		{
			set 
			{ 
				if ((!IsAccessWrite("cObjednavka_id")) &&
					(value != DBGuid.AccessDeny) && 
					(cObjednavka_id != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cObjednavka_id)"));
				}
				if (IsAccessWrite("cObjednavka_id")) cObjednavka_id = value;
			}
			get
			{ 
				if (IsAccessRead("cObjednavka_id")) return cObjednavka_id;
				else return DBGuid.AccessDeny;
			}
		}
		
		/// <summary>
		/// Searched by GetIdSORegistrSmluvZalozka when called with VazebniSloupec_id.cSmlouva_id.
		/// </summary>
		private DBGuid cSmlouva_id;
		public DBGuid CSmlouva_id
		{
			set 
			{ 
				if ((!IsAccessWrite("cSmlouva_id")) &&
					(value != DBGuid.AccessDeny) && 
					(cSmlouva_id != value))
				{
					throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluv/cSmlouva_id)"));
				}
				if (IsAccessWrite("cSmlouva_id")) cSmlouva_id = value;
			}
			get
			{ 
				if (IsAccessRead("cSmlouva_id")) return cSmlouva_id;
				else return DBGuid.AccessDeny;
			}
		}
	}
}
