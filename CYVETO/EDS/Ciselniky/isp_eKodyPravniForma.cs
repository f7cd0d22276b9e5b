using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Ciselniky
{   
    /// <summary>
    /// Domain objekt pro 'isp_eKodyPravniForma'
    /// </summary>
    [Serializable]
    public class cKodyPravniForma: CYVETO.EDS.Base.cIsprofinCommunication, IPlatnostOdDo
    {
        private CYVETO.MileRio.DBString kodPravniForma;
        private CYVETO.MileRio.DBString popis;
        private CYVETO.MileRio.DBString seskupeni;
        private CYVETO.MileRio.DBDateTime platnostOd;
        private CYVETO.MileRio.DBDateTime platnostDo;
        
    	//===========================================================================

    	/// <summary>
    	/// Prázdný konstruktor
    	/// </summary>
    	private cKodyPravniForma()
    	{}

        /// <summary>
        /// Konstruktor pro 'cKodyPravniForma'
        /// </summary>
        /// <param name="sId">Id žádosti o synchronizaci</param>
        public cKodyPravniForma(CYVETO.MileRio.DBGuid sId): base(sId)
    	{}
    		
    
    	/// <summary>
    	/// The name of the data store object for legal forms. GetRecordsCount builds its count
    	/// query from it.
    	/// </summary>
    	public override string SQLObjectName
    	{
    		get{return "_eKodyPravniForma";}
    	}
    
    
    	/// <summary>
    	/// Nastaví properties (z cKodyPravniForma.Properties) a to ze zadaného DataRow
    	/// </summary>
    	/// <param name="dr">dr</param>
    	/// <param name="propertiesToSet">propertiesToSet</param>
    	public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cKodyPravniForma.Properties[] propertiesToSet)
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
    					// Each column is read through ToString() and then converted. All five
    					// columns must be present in the row.
    					this.kodPravniForma = (DBString)dr["kodPravniForma"].ToString();
				this.popis = (DBString)dr["popis"].ToString();
				this.seskupeni = (DBString)dr["seskupeni"].ToString();
				// The validity dates are parsed back from their text form into DBDateTime. The
				// conversion of that text decides how an empty or DBNull date ends up.
				this.platnostOd = (DBDateTime)dr["platnostOd"].ToString();
				this.platnostDo = (DBDateTime)dr["platnostDo"].ToString();
    	}
    
    	/// <summary>
    	/// OVERRIDE! NUTNO OVERRIDOVAT!
    	/// Naplní DataRow z properties.
    	/// </summary>
    	/// <param name="dr">DataRow</param>
    	protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
    	{
    					// Writes the raw field values, bypassing the setters' access checks.
    					// Unlike cKodyPoskytovatelOsoba, every loaded column is written back.
    					dr["kodPravniForma"] = this.kodPravniForma.Value;
					dr["popis"] = this.popis.Value;
					dr["seskupeni"] = this.seskupeni.Value;
					dr["platnostOd"] = this.platnostOd.Value;
					dr["platnostDo"] = this.platnostDo.Value;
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
    	/// Loadne neomezené množství dat typu 'cKodyPravniForma'. ('SELECT *...')
    	/// </summary>
    	/// <param name="sId">Id žádosti o synchronizaci</param>
    	/// <param name="_where">(Default=null)Musí začínat slovem 'WHERE' eventuálně je možné zadat pouze 'TOP X' (viz. příklady v této metodě).</param>
    	/// <param name="_addp">(Default=null). Zde je možné zadat další parametry do operace s data providerem. </param>
    	/// <returns>Vrací List cKodyPravniForma loadnutych dat.</returns>
    	/// <example>
    	/// Loadne data beze jména. 
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id);
    	/// </code>
    	/// Loadne TOP 100.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, "TOP 100");
    	/// </code>
    	/// Loadne data s podmínkou.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, "WHERE ...");
    	/// </code>
    	/// Loadne TOP 100 s podmínkou.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, "TOP 100 WHERE ...");
    	/// </code>
    	/// Loadne data, ale vrátí pouze řádky, které obsahují buď jméno sgTest nebo sgSecondTest.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, null, CYVETODataProviderParameters.GetDefault().SetNames("sgTest", "sgSecondTest"));
    	/// </code>
    	/// </example>
    	public static List<cKodyPravniForma> LoadToList(CYVETO.MileRio.DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    	{
    		// A temporary instance carries sId into the generic loader. _where must be empty, or
    		// start with "WHERE" or "TOP X".
    		return new CYVETO.EDS.Ciselniky.cKodyPravniForma(sId).LoadToList<CYVETO.EDS.Ciselniky.cKodyPravniForma>(_where, _addp);
    	}
    
    	/// <summary>
    	/// Loadne neomezené množství typu 'cKodyPravniForma'. ('SELECT *...') 
    	/// </summary>
    	/// <param name="sId">Id žádosti o synchronizaci</param>
    	/// <param name="expression">
    	/// Je možné sestavit pouze jednoduchou podmínku s použitím operátorů: Or, And, ==, !=, &lt;= a &gt;= </param>
    	/// <param name="_addp">(Default=null). Zde je možné zadat další parametry do operace s data providerem.</param>
    	/// <returns>Vrací List cKodyPravniForma loadnutych dat.</returns>
    	/// <example>
    	/// Loadne data s podmínkou.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, p => p.KodPravniForma == "vysledek");
    	/// </code>
    	/// Loadne TOP 100 s podmínkou.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, p => p.KodPravniForma == "vysledek", CYVETODataProviderParameters.GetDefault().SetTopN(100));
    	/// </code>
    	/// Loadne data, ale vrátí pouze řádky, které obsahují buď jméno sgTest nebo sgSecondTest.
    	/// <code>
    	/// List cKodyPravniForma = cKodyPravniForma.LoadToList(cUser.GetCurrentUser().SynchZadost_Id, p => p.KodPravniForma == "vysledek", CYVETODataProviderParameters.GetDefault().SetNames("sgTest", "sgSecondTest"));
    	/// </code>
    	/// </example>
    	public static List<cKodyPravniForma> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    	{
    		// The lambda is converted into a SQL WHERE for the request sId. Only Or, And, ==, !=,
    		// <= and >= are supported.
    		return new CYVETO.EDS.Ciselniky.cKodyPravniForma(sId).LoadToList<cKodyPravniForma>(Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp  );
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
    /// cKodyPravniForma.GetRecordsCount(cUser.GetCurrentUser().SynchZadost_Id, p => p.Popis == null);
    /// </code>
    /// </example>
    public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
    // An instance is created only to get SQLObjectName, and the rows are then counted under the
    // WHERE built from the expression.
    return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new CYVETO.EDS.Ciselniky.cKodyPravniForma(sId).SQLObjectName,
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
    /// cKodyPravniForma.ExistsRecords(cUser.GetCurrentUser().SynchZadost_Id, p => p.KodPravniForma == "vysledek");
    /// </code>
    /// </example>
    public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
    // Counts every match just to test for at least one. The result is true when the count is above
    // zero.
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
    /// <returns>Vrací cKodyPravniForma nebo null, pokud neexistuje data odpovídající zadanému výrazu (expression).</returns>
    /// <example>
    /// <code>
    /// cKodyPravniForma.GetSingleOrNull(cUser.GetCurrentUser().SynchZadost_Id, p => p.KodPravniForma == "vysledek");
    /// </code>
    /// </example>
    public static cKodyPravniForma GetSingleOrNull(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null ,string textProViceZaznamuOnlyMessageBoxException = null)
    {
    // Returns null when nothing matches. More than one match raises an error, which carries the
    // optional text if one is given.
    return new CYVETO.EDS.Ciselniky.cKodyPravniForma(sId).GetSingleOrNull<cKodyPravniForma>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException);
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
    /// <returns>Vrací cKodyPravniForma nebo generuje chybu.</returns>
    /// <example>
    /// <code>
    /// cKodyPravniForma.GetSingle(cUser.GetCurrentUser().SynchZadost_Id, p => p.KodPravniForma == "vysledek");
    /// </code>
    /// </example>
    public static cKodyPravniForma GetSingle(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPravniForma, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
    // Raises an error both when nothing matches and when more than one record matches, so callers
    // never receive null.
    return new CYVETO.EDS.Ciselniky.cKodyPravniForma(sId).GetSingle<cKodyPravniForma>(CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }


		/// <summary>
		/// CYVETO Expressions Funkce: 'CYVETOExpressionIsAktual()'
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			// Called directly, it always returns true and reads neither PlatnostOd nor PlatnostDo.
			// It has a meaning only as a function name inside expressions.
			return true;
		} 
        
    
    //===========================================================================
    // START PROPERTIES
    //===========================================================================
    /// <summary>
    /// Hodnota ve sloupci 'kodPravniForma' s datovým typem 'nvarchar'.
    /// </summary>
    public CYVETO.MileRio.DBString KodPravniForma
    {
    	set
    	{
    	// Without write rights, the setter throws only when the value actually changes and is not
    	// AccessDeny. Otherwise the assignment is silently dropped.
    	if (!this.IsAccessWrite("kodPravniForma")  && (value != DBString.AccessDeny) && !kodPravniForma.Equals(value)   )
    			throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/kodPravniForma)");
    		else
    			if (this.IsAccessWrite("kodPravniForma")   )
    				kodPravniForma = value;
    	}
    	// Without read rights, the getter returns the AccessDeny marker, which the setter accepts
    	// back as a no-op.
    	get{if (this.IsAccessRead("kodPravniForma")) return kodPravniForma; else return DBString.AccessDeny; }
    }
    //---------------------------------------------------------------------------
    
    /// <summary>
    /// Hodnota ve sloupci 'popis' s datovým typem 'nvarchar'.
    /// </summary>
    public CYVETO.MileRio.DBString Popis
    {
    	set
    	{
    	// Same write rule: an unchanged value or AccessDeny is ignored when write rights are
    	// missing.
    	if (!this.IsAccessWrite("popis")  && (value != DBString.AccessDeny) && !popis.Equals(value)   )
    			throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/popis)");
    		else
    			if (this.IsAccessWrite("popis")   )
    				popis = value;
    	}
    	// Returns AccessDeny when the field may not be read.
    	get{if (this.IsAccessRead("popis")) return popis; else return DBString.AccessDeny; }
    }
    //---------------------------------------------------------------------------
    
    /// <summary>
    /// Hodnota ve sloupci 'seskupeni' s datovým typem 'nvarchar'.
    /// </summary>
    public CYVETO.MileRio.DBString Seskupeni
    {
    	set
    	{
    	// Same write rule: the setter throws only when a real change is attempted without write
    	// rights.
    	if (!this.IsAccessWrite("seskupeni")  && (value != DBString.AccessDeny) && !seskupeni.Equals(value)   )
    			throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/seskupeni)");
    		else
    			if (this.IsAccessWrite("seskupeni")   )
    				seskupeni = value;
    	}
    	// Returns AccessDeny when the field may not be read.
    	get{if (this.IsAccessRead("seskupeni")) return seskupeni; else return DBString.AccessDeny; }
    }
    //---------------------------------------------------------------------------
    
    /// <summary>
    /// Hodnota ve sloupci 'platnostOd' s datovým typem 'datetime'.
    /// </summary>
    public CYVETO.MileRio.DBDateTime PlatnostOd
    {
    	set
    	{
    	// The start of validity. Nothing here checks it against PlatnostDo, so a start later than
    	// the end is stored as given.
    	if (!this.IsAccessWrite("platnostOd")  && (value != DBDateTime.AccessDeny) && !platnostOd.Equals(value)   )
    			throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/platnostOd)");
    		else
    			if (this.IsAccessWrite("platnostOd")   )
    				platnostOd = value;
    	}
    	// Returns DBDateTime.AccessDeny when the field may not be read.
    	get{if (this.IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
    }
    //---------------------------------------------------------------------------
    
    /// <summary>
    /// Hodnota ve sloupci 'platnostDo' s datovým typem 'datetime'.
    /// </summary>
    public CYVETO.MileRio.DBDateTime PlatnostDo
    {
    	set
    	{
    	// The end of validity follows the same write rule. Equality and AccessDeny use the
    	// DBDateTime comparison.
    	if (!this.IsAccessWrite("platnostDo")  && (value != DBDateTime.AccessDeny) && !platnostDo.Equals(value)   )
    			throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPravniForma/platnostDo)");
    		else
    			if (this.IsAccessWrite("platnostDo")   )
    				platnostDo = value;
    	}
    	// Returns DBDateTime.AccessDeny when the field may not be read.
    	get{if (this.IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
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
    	/// Hodnota ve sloupci 'kodPravniForma' s datovým typem 'nvarchar'.
    	/// </summary>
    	KodPravniForma,
    	/// <summary>
    	/// Hodnota ve sloupci 'popis' s datovým typem 'nvarchar'.
    	/// </summary>
    	Popis,
    	/// <summary>
    	/// Hodnota ve sloupci 'seskupeni' s datovým typem 'nvarchar'.
    	/// </summary>
    	Seskupeni,
    	/// <summary>
    	/// Hodnota ve sloupci 'platnostOd' s datovým typem 'datetime'.
    	/// </summary>
    	PlatnostOd,
    	/// <summary>
    	/// Hodnota ve sloupci 'platnostDo' s datovým typem 'datetime'.
    	/// </summary>
    	PlatnostDo,
    }
}
}
