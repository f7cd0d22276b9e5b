using CYVETO.MileRio.RD.Data;
using CYVETO.MileRio.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using System.Data;
using System.Windows.Forms;
using CYVETO;
using CYVETO.MileRio;


namespace CYVETO.MileRio.RD {
	/// <summary>
	/// Automaticky generovany objekt
	/// Používá se v RD. A je to uživatelské pojmenování pro sloupec
	/// </summary>
	
	[Serializable]
	public class cRDDatovyZdrojSloupecUzivatel : SmallHistoricObject {
		#region properties

		
		/// <summary>
		/// Raw values for a user's caption, order and alias for one column of one source;
		/// properties mask them when rights are missing.
		/// </summary>
		private DBString nadpis;
		private DBGuid cRDDatovyZdroj_id;
		private DBInt poradi;
		private DBGuid cRDDatovyZdrojSloupec_id;
		private DBString customAlias;
		private DBString customNazevSql;	
		#endregion
			
		
		#region CYVETOObject
				
		
		/// <summary>
		/// konstruktor bez parametru je zde kvuli serializaci
		/// </summary>
		private cRDDatovyZdrojSloupecUzivatel() {
		}

		/// <summary>
		/// Konstruktor pro maly objekt ziskany pomoci CYVETOId
		/// </summary>
		/// <param name="sId">CYVETOId objektu</param>
		public cRDDatovyZdrojSloupecUzivatel(DBGuid sId) : base(sId) {
		}		
		
		public override string SQLObjectName {
			get { return "cRDDatovyZdrojSloupecUzivatel"; }
		}


		/// <summary>
		/// Nastavi pozadovane vlastnosti z objektu DataRow
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) {
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		//gets property from dataRow
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
			// Every column is read through ToString and converted by the Db types; a DBNull cell
			// arrives as an empty string, and for poradi the result depends on how DBInt converts
			// an empty string.
			nadpis = dr["nadpis"].ToString();
			cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
			// The order arrives as text and is converted by the DBInt implicit conversion.
			poradi = dr["poradi"].ToString();
			cRDDatovyZdrojSloupec_id = dr["cRDDatovyZdrojSloupec_id"].ToString();
			customAlias = dr["customAlias"].ToString();
			customNazevSql = dr["customNazevSql"].ToString();
		}
		
		//prepares datarow for save
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
			// Fields are saved directly, so values hidden from the user still round-trip
			// unchanged.
			dr["nadpis"] = nadpis.Value;
			dr["cRDDatovyZdroj_id"] = cRDDatovyZdroj_id.Value;
			dr["poradi"] = poradi.Value;
			dr["cRDDatovyZdrojSloupec_id"] = cRDDatovyZdrojSloupec_id.Value;
			dr["customAlias"] = customAlias.Value;
			dr["customNazevSql"] = customNazevSql.Value;
		}

		

		public override bool JeToModelovanyObjekt {
			get { return true; }
		}

		
		
		/// <summary>
		/// vrati List malych instanci tohoto objektu
		/// </summary>
		/// <param name="sId">CYVETOId Objektu</param>
		/// <param name="_where">SQL klauzule Where</param>
		/// <param name="_addp">Dodatecne data poskytovateli</param>
		/// <returns>Vraci List malych instanci CYVETOObjektu</returns>
		public static List<cRDDatovyZdrojSloupecUzivatel> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			// The where text is passed straight through to the load, so it must already be valid
			// SQL for this table.
			return new cRDDatovyZdrojSloupecUzivatel(sId).LoadToList<cRDDatovyZdrojSloupecUzivatel>(_where, _addp);
		}
		
		/// <summary>
		/// vrati List malych instanci tohoto objektu
		/// </summary>
		/// <param name="sId">CYVETOId Objektu</param>
		/// <param name="expression">Expression kde se deklaruje p => p....</param>
		/// <param name="_addp">Dodatecne data poskytovateli</param>
		/// <returns>Vraci List malych instanci CYVETOObjektu</returns>
		public static List<cRDDatovyZdrojSloupecUzivatel> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojSloupecUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {		
			// Only expressions the visitor can translate to SQL work here.
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cRDDatovyZdrojSloupecUzivatel(sId).LoadToList<cRDDatovyZdrojSloupecUzivatel>(whereClause, _addp);
		}


        /// <summary>
        /// Metoda vrací počet nalezených záznamů v tabulce cRDDatovyZdrojSloupecUzivatel na základě stromu Expression. Nedochází zde k načítání celých dat ze serveru.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <returns>Vrátí počet nalezených záznamů v tabulce cRDDatovyZdrojSloupecUzivatel na základě stromu Expression.</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojSloupecUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {		
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// The count runs on the server; no user column rows are loaded.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDDatovyZdrojSloupecUzivatel(sId).SQLObjectName, sId, whereClause, parameters);
		}

        /// <summary>
        /// Metoda vrací, zda alespoň jeden záznam v tabulce cRDDatovyZdrojSloupecUzivatel na základě stromu Expression existuje. Nedochází zde k načítání celých dat ze serveru.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <returns>Zda alespoň jeden záznam v tabulce cRDDatovyZdrojSloupecUzivatel na základě stromu Expression existuje.</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojSloupecUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {		
			// True when at least one row matches; this is done through a full count.
			return GetRecordsCount(sId, expression, parameters) > 0;			
		}

        /// <summary>
        /// Načte jeden velký CYVETOObjekt cRDDatovyZdrojSloupecUzivatel, který lze specifikovat danou expression. Expression definuje where, které je prováděno na operaci.
        /// Metoda nevrací exception pokud dostane nula nebo více záznamů.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vypsaný pokud nalezneme víc záznamů</param>
        /// <returns>Plně načtený CYVETOObjekt cRDDatovyZdrojSloupecUzivatel, který lze specifikovat danou expression.</returns>
        public static cRDDatovyZdrojSloupecUzivatel GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojSloupecUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Returns null for zero rows; for several rows the base call uses the supplied text.
			return new cRDDatovyZdrojSloupecUzivatel(sId).GetSingleOrNull<cRDDatovyZdrojSloupecUzivatel>(whereClause, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

        /// <summary>
        /// Načte jeden velký CYVETOObjekt cRDDatovyZdrojSloupecUzivatel, který lze specifikovat danou expression. Expression definuje where, které je prováděno na operaci.
        /// Metoda vrací exception pokud dostane nula nebo více záznamů. 
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vypsaný pokud nalezne víc záznamů</param>
        /// <param name="textProNullOnlyMessageBoxException">Text vypsaný pokud nenalezne nejméně jeden záznam</param>
        /// <returns>Plně načtený CYVETOObjekt cRDDatovyZdrojSloupecUzivatel, který lze specifikovat danou expression.</returns>
        public static cRDDatovyZdrojSloupecUzivatel GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojSloupecUzivatel, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Zero rows or several rows both make the base call raise an error.
			return new cRDDatovyZdrojSloupecUzivatel(sId).GetSingle<cRDDatovyZdrojSloupecUzivatel>(whereClause, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);		
		}


		/// <summary>
		/// User caption for the column.
		/// </summary>
		public DBString Nadpis {

			set {
				// Without write rights, a write of AccessDeny or of the current caption is
				// ignored; anything else throws.
				if (!IsAccessWrite("nadpis") && value != DBString.AccessDeny && !(nadpis).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupecUzivatel/nadpis)");
				}
				if (IsAccessWrite("nadpis")) { nadpis = value; }
			}
			
			
			get { if (IsAccessRead("nadpis")) { return nadpis; } else { return DBString.AccessDeny; } }
		}

		public DBGuid CRDDatovyZdroj_id {

			set {
				if (!IsAccessWrite("cRDDatovyZdroj_id") && value != DBGuid.AccessDeny && !(cRDDatovyZdroj_id).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupecUzivatel/cRDDatovyZdroj_id)");
				}
				if (IsAccessWrite("cRDDatovyZdroj_id")) { cRDDatovyZdroj_id = value; }
			}
			
			
			get { if (IsAccessRead("cRDDatovyZdroj_id")) { return cRDDatovyZdroj_id; } else { return DBGuid.AccessDeny; } }
		}

		public DBInt Poradi {

			set {
				// Same write rule for the order; writing back the DBInt.AccessDeny marker read
				// from the getter is a no-op.
				if (!IsAccessWrite("poradi") && value != DBInt.AccessDeny && !(poradi).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupecUzivatel/poradi)");
				}
				if (IsAccessWrite("poradi")) { poradi = value; }
			}
			
			
			// Unreadable order comes back as DBInt.AccessDeny, so sorting on it needs that case
			// handled.
			get { if (IsAccessRead("poradi")) { return poradi; } else { return DBInt.AccessDeny; } }
		}

		public DBGuid CRDDatovyZdrojSloupec_id {

			set {
				if (!IsAccessWrite("cRDDatovyZdrojSloupec_id") && value != DBGuid.AccessDeny && !(cRDDatovyZdrojSloupec_id).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupecUzivatel/cRDDatovyZdrojSloupec_id)");
				}
				if (IsAccessWrite("cRDDatovyZdrojSloupec_id")) { cRDDatovyZdrojSloupec_id = value; }
			}
			
			
			get { if (IsAccessRead("cRDDatovyZdrojSloupec_id")) { return cRDDatovyZdrojSloupec_id; } else { return DBGuid.AccessDeny; } }
		}

		/// <summary>
		/// Proměnná: Alias použitý v dotazu
		/// </summary>
		public DBString CustomAlias {

			set {
				// Same write rule as the other properties: unchanged or AccessDeny values are
				// ignored when rights are missing.
				if (!IsAccessWrite("customAlias") && value != DBString.AccessDeny && !(customAlias).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupecUzivatel/customAlias)");
				}
				if (IsAccessWrite("customAlias")) { customAlias = value; }
			}
			
			
			get { if (IsAccessRead("customAlias")) { return customAlias; } else { return DBString.AccessDeny; } }
		}

		/// <summary>
		/// Proměnná: Custom sloupec s vypočtenou hodnotou
		/// </summary>
		public DBString CustomNazevSql {

			set {
				// Same guarded write for the computed SQL column text.
				if (!IsAccessWrite("customNazevSql") && value != DBString.AccessDeny && !(customNazevSql).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupecUzivatel/customNazevSql)");
				}
				if (IsAccessWrite("customNazevSql")) { customNazevSql = value; }
			}
			
			
			// Without read rights the text is replaced by DBString.AccessDeny.
			get { if (IsAccessRead("customNazevSql")) { return customNazevSql; } else { return DBString.AccessDeny; } }
		}


		/// <summary>
		/// Represents int values of all properties
		/// Handy for Set and Load properties
		/// </summary>
		public enum Properties {
			/// <summary>
			/// Indices used by SetPropertiesFromDataRow; the order must follow the property list
			/// above.
			/// </summary>
			ID = 0,
			Nadpis = 1,
			CRDDatovyZdroj_id = 2,
			Poradi = 3,
			CRDDatovyZdrojSloupec_id = 4,
			CustomAlias = 5,
			CustomNazevSql = 6
		}

		#endregion
	}
}
