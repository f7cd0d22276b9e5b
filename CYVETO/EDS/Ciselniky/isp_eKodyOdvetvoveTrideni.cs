/*
 * Maps one row of the database object named by SQLObjectName onto typed wrapper fields, and
 * exposes those fields through properties that check read and write rights. Data comes in through
 * FillPropertiesFromDataRowAfterLoadMDA, which assigns the fields directly and so skips those
 * checks. It goes back out through FillDataRowFromPropertiesBeforeSaveMDA. The static methods each
 * create a short-lived instance that carries only the sId passed in, then hand the where text,
 * DataTable or translated expression to an inherited generic loader or counter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.Sys;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class isp_eKodyOdvetvoveTrideni : SmallHistoricObject, IPlatnostOdDo
	{
		/// <summary>
		/// Lists the names that can be passed to SetPropertiesFromDataRow. The cUcetniRok_id column
		/// is loaded and saved like the others but has no member here, so it cannot be picked
		/// through this enum.
		/// </summary>
		public enum Properties
		{
			ID,
			KodOdvetvi,
			NazevOdvetvi,
			Uroven,
			Rok,
			EKodyOdvetvoveTrideni_id,
			EKodySystemovyRok_id,
			PlatnostOd,
			PlatnostDo,
		}
		#region DBPromenne
		/// <summary>
		/// These fields are set directly by the load method without any access check; only the
		/// public properties consult IsAccessRead and IsAccessWrite.
		/// </summary>
		private DBString kodOdvetvi;
		private DBString nazevOdvetvi;
		private DBInt uroven;
		private DBInt rok;
		private DBGuid eKodyOdvetvoveTrideni_id;
		private DBGuid eKodySystemovyRok_id;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		#endregion
		#region Reference		
		/// <summary>
		/// Kept in its own region, but it is read and written in the same two Fill methods as every
		/// other column.
		/// </summary>
		private DBGuid cUcetniRok_id;
		#endregion		
		
		/// <summary>
		/// DONT USE
		/// </summary>
		private isp_eKodyOdvetvoveTrideni()
			: base()
		{
			// NIKDY NEVOLAT
		}
		
		/// <summary>
		/// spousteci konstruktor
		/// </summary>
		public isp_eKodyOdvetvoveTrideni(DBGuid sId)
			: base(sId)
		{
		}
		/// <summary>
		/// Overridnute SQLObjectName pro vnitrni pouziti
		/// </summary>
		public override string SQLObjectName
		{
		    // GetRecordsCount also passes this exact string as the object name to the row-count
		    // call.
		    get { return "isp_eKodyOdvetvoveTrideni"; }
		}

		/// <summary>
		/// Nahraje do objektu z DataRow
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			// Forwards the chosen members unchanged to the base overload. Called with no members,
			// params hands the base an empty array, not null.
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}

		/// <summary>
		/// Naplni properties z DataRow pri nacitani CRUD cisteho MDA - IMPLEMENTOVAT U FORM, NIKDY NEVOLAT (volaji se v Factory)
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column is looked up by name. If a name is missing from the table, the DataRow
			// indexer throws ArgumentException. Each value is converted with ToString and then
			// converted implicitly into the wrapper type of its field.
			kodOdvetvi = dr["kodOdvetvi"].ToString();
			nazevOdvetvi = dr["nazevOdvetvi"].ToString();
			uroven = dr["uroven"].ToString();
			rok = dr["rok"].ToString();
			eKodyOdvetvoveTrideni_id = dr["eKodyOdvetvoveTrideni_id"].ToString();
			eKodySystemovyRok_id = dr["eKodySystemovyRok_id"].ToString();
			platnostOd = dr["platnostOd"].ToString();
			platnostDo = dr["platnostDo"].ToString();
			cUcetniRok_id = dr["cUcetniRok_id"].ToString();
		}
		
		/// <summary>
		/// Naplni DataRow z properties pri ukladani MDA - IMPLEMENTOVAT u FORM, NIKDY NEVOLAT (VOLAJI SE V FACTORY)
		/// </summary> 
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes the Value of each wrapper under the same nine column names the load method
			// reads, so renaming a column means changing both methods together.
			dr["kodOdvetvi"] = kodOdvetvi.Value;
			dr["nazevOdvetvi"] = nazevOdvetvi.Value;
			dr["uroven"] = uroven.Value;
			dr["rok"] = rok.Value;
			dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
			dr["eKodySystemovyRok_id"] = eKodySystemovyRok_id.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
			dr["cUcetniRok_id"] = cUcetniRok_id.Value;
		}

		/// <summary>
		/// Returns true unconditionally for this class.
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}
		
		/// <summary>
		/// Factory metody
		/// </summary>
		public static List<isp_eKodyOdvetvoveTrideni> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The new instance exists only to carry sId into the inherited generic LoadToList.
			// _where and _addp both default to null and are passed on as given.
			return new isp_eKodyOdvetvoveTrideni(sId).LoadToList<isp_eKodyOdvetvoveTrideni>(_where, _addp);
		}
		public static List<isp_eKodyOdvetvoveTrideni> LoadToList(DBGuid sId, System.Data.DataTable dataTable)
		{
			// Same delegation, but it passes the supplied table instead of a where string.
			return new isp_eKodyOdvetvoveTrideni(sId).LoadToList<isp_eKodyOdvetvoveTrideni>(dataTable);
		}
		public static List<isp_eKodyOdvetvoveTrideni> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// GetSQLWhere turns the lambda into SQL where text, using sId, and the result then
			// takes the same path as the string overload.
			string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new isp_eKodyOdvetvoveTrideni(sId).LoadToList<isp_eKodyOdvetvoveTrideni>(sqlWhere, _addp);
		}
		
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// SQLObjectName is an instance property, so a throwaway instance is built just to read
			// the object name for the count call.
			string sqlObjectName = new isp_eKodyOdvetvoveTrideni(sId).SQLObjectName;
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlObjectName, sId, sqlWhere, parameters);
		}
		
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Runs the full count query and maps any count of 1 or more to true, 0 to false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		public static isp_eKodyOdvetvoveTrideni GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Translates the expression as LoadToList does. The optional message text is forwarded
			// to the inherited GetSingleOrNull unchanged.
			return new isp_eKodyOdvetvoveTrideni(sId).GetSingleOrNull<isp_eKodyOdvetvoveTrideni>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		
		public static isp_eKodyOdvetvoveTrideni GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<isp_eKodyOdvetvoveTrideni, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Same as GetSingleOrNull, but it also forwards a second optional message text to the
			// inherited GetSingle.
			return new isp_eKodyOdvetvoveTrideni(sId).GetSingle<isp_eKodyOdvetvoveTrideni>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

        /// <summary>
        /// Vozvraci IMP Vytahuje platny v case
        /// </summary>
        /// <returns>true pokud je platny</returns>
        public bool CYVETOExpressionIsAktual()
        {
 			// Returns true no matter what PlatnostOd or PlatnostDo hold.
 			return true;
 		}

		#region properties
		public DBString KodOdvetvi
		{
		    set
		    {
		        // Throws only when all three hold: no write right, a value other than the
		        // AccessDeny sentinel, and a value different from the current one. Trace: a caller
		        // without read or write rights gets AccessDeny from the getter and assigns it
		        // back. The first test does not throw, the second skips the assignment, and
		        // nothing changes. Assigning the unchanged current value without write rights is
		        // likewise ignored.
		        if ((!IsAccessWrite("kodOdvetvi")) && value != DBString.AccessDeny && !kodOdvetvi.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/kodOdvetvi)");
		        if (IsAccessWrite("kodOdvetvi")) kodOdvetvi = value;
		    }
		    get
		    {
                // Without read rights the caller gets the AccessDeny sentinel instead of the
                // stored value, so the data is never exposed.
                if (IsAccessRead("kodOdvetvi")) return kodOdvetvi;
                else return DBString.AccessDeny;              
		    }
		}
		public DBString NazevOdvetvi
		{
		    set
		    {
		        // Same guard as KodOdvetvi, keyed on the nazevOdvetvi right name. The right name
		        // and the text in the message must match the field.
		        if ((!IsAccessWrite("nazevOdvetvi")) && value != DBString.AccessDeny && !nazevOdvetvi.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/nazevOdvetvi)");
		        if (IsAccessWrite("nazevOdvetvi")) nazevOdvetvi = value;
		    }
		    get
		    {
                if (IsAccessRead("nazevOdvetvi")) return nazevOdvetvi;
                else return DBString.AccessDeny;              
		    }
		}
		public DBInt Uroven
		{
		    set
		    {
		        // Same rule for the integer wrapper; DBInt.AccessDeny is the value that passes
		        // silently.
		        if ((!IsAccessWrite("uroven")) && value != DBInt.AccessDeny && !uroven.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/uroven)");
		        if (IsAccessWrite("uroven")) uroven = value;
		    }
		    get
		    {
                if (IsAccessRead("uroven")) return uroven;
                else return DBInt.AccessDeny;              
		    }
		}
		public DBInt Rok
		{
		    set
		    {
		        // Same pattern, keyed on the rok right.
		        if ((!IsAccessWrite("rok")) && value != DBInt.AccessDeny && !rok.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/rok)");
		        if (IsAccessWrite("rok")) rok = value;
		    }
		    get
		    {
                if (IsAccessRead("rok")) return rok;
                else return DBInt.AccessDeny;              
		    }
		}
		public DBGuid EKodyOdvetvoveTrideni_id
		{
		    set
		    {
		        // Guid reference. The comparison uses Equals on the current field, so an identical
		        // Guid assigned without rights does not throw.
		        if ((!IsAccessWrite("eKodyOdvetvoveTrideni_id")) && value != DBGuid.AccessDeny && !eKodyOdvetvoveTrideni_id.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/eKodyOdvetvoveTrideni_id)");
		        if (IsAccessWrite("eKodyOdvetvoveTrideni_id")) eKodyOdvetvoveTrideni_id = value;
		    }
		    get
		    {
                if (IsAccessRead("eKodyOdvetvoveTrideni_id")) return eKodyOdvetvoveTrideni_id;
                else return DBGuid.AccessDeny;              
		    }
		}
		public DBGuid EKodySystemovyRok_id
		{
		    set
		    {
		        // Same guard, keyed on eKodySystemovyRok_id.
		        if ((!IsAccessWrite("eKodySystemovyRok_id")) && value != DBGuid.AccessDeny && !eKodySystemovyRok_id.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/eKodySystemovyRok_id)");
		        if (IsAccessWrite("eKodySystemovyRok_id")) eKodySystemovyRok_id = value;
		    }
		    get
		    {
                if (IsAccessRead("eKodySystemovyRok_id")) return eKodySystemovyRok_id;
                else return DBGuid.AccessDeny;              
		    }
		}
		public DBDateTime PlatnostOd
		{
		    set
		    {
		        // Start of the validity range. The setter does not compare it with PlatnostDo, so
		        // nothing here enforces the order of the two dates.
		        if ((!IsAccessWrite("platnostOd")) && value != DBDateTime.AccessDeny && !platnostOd.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/platnostOd)");
		        if (IsAccessWrite("platnostOd")) platnostOd = value;
		    }
		    get
		    {
                if (IsAccessRead("platnostOd")) return platnostOd;
                else return DBDateTime.AccessDeny;              
		    }
		}
		public DBDateTime PlatnostDo
		{
		    set
		    {
		        // End of the validity range, guarded the same way. DBDateTime.AccessDeny is the
		        // sentinel that passes silently.
		        if ((!IsAccessWrite("platnostDo")) && value != DBDateTime.AccessDeny && !platnostDo.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/platnostDo)");
		        if (IsAccessWrite("platnostDo")) platnostDo = value;
		    }
		    get
		    {
                if (IsAccessRead("platnostDo")) return platnostDo;
                else return DBDateTime.AccessDeny;              
		    }
		}
		public DBGuid CUcetniRok_id
		{
		    set
		    {
		        // Same guard for the reference kept in its own region. This is the one column that
		        // cannot be selected through the Properties enum.
		        if ((!IsAccessWrite("cUcetniRok_id")) && value != DBGuid.AccessDeny && !cUcetniRok_id.Equals(value)) throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyOdvetvoveTrideni/cUcetniRok_id)");
		        if (IsAccessWrite("cUcetniRok_id")) cUcetniRok_id = value;
		    }
		    get
		    {
                // Returns the stored Guid only with read rights on cUcetniRok_id; otherwise it
                // returns the DBGuid.AccessDeny sentinel.
                if (IsAccessRead("cUcetniRok_id")) return cUcetniRok_id;
                else return DBGuid.AccessDeny;              
		    }
		}

		#endregion properties
	}
}
