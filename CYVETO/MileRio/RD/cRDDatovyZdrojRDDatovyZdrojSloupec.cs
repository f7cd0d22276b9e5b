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
	/// </summary>
	
	[Serializable]
	public class cRDDatovyZdrojRDDatovyZdrojSloupec : SmallHistoricObject {
		#region properties

		
		/// <summary>
		/// Link row: one source id and one column id per record, both read and written without
		/// access checks during load and save.
		/// </summary>
		private DBGuid cRDDatovyZdroj_id;
		private DBGuid cRDDatovyZdrojSloupec_id;	
		#endregion
			
		
		#region CYVETOObject
				
		
		/// <summary>
		/// konstruktor bez parametru je zde kvuli serializaci
		/// </summary>
		private cRDDatovyZdrojRDDatovyZdrojSloupec() {
		}

		/// <summary>
		/// Konstruktor pro maly objekt ziskany pomoci CYVETOId
		/// </summary>
		/// <param name="sId">CYVETOId objektu</param>
		public cRDDatovyZdrojRDDatovyZdrojSloupec(DBGuid sId) : base(sId) {
		}		
		
		/// <summary>
		/// Table name used by every load, count and single-row query on this class.
		/// </summary>
		public override string SQLObjectName {
			get { return "cRDDatovyZdrojRDDatovyZdrojSloupec"; }
		}


		/// <summary>
		/// Nastavi pozadovane vlastnosti z objektu DataRow
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) {
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		//gets property from dataRow
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
			// Fields are set directly, so the access checks in the property setters are bypassed
			// while loading.
			cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
			cRDDatovyZdrojSloupec_id = dr["cRDDatovyZdrojSloupec_id"].ToString();
		}
		
		//prepares datarow for save
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
			// Both ids are saved as held in the fields, regardless of the user's write rights.
			dr["cRDDatovyZdroj_id"] = cRDDatovyZdroj_id.Value;
			dr["cRDDatovyZdrojSloupec_id"] = cRDDatovyZdrojSloupec_id.Value;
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
		public static List<cRDDatovyZdrojRDDatovyZdrojSloupec> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			return new cRDDatovyZdrojRDDatovyZdrojSloupec(sId).LoadToList<cRDDatovyZdrojRDDatovyZdrojSloupec>(_where, _addp);
		}
		
		/// <summary>
		/// vrati List malych instanci tohoto objektu
		/// </summary>
		/// <param name="sId">CYVETOId Objektu</param>
		/// <param name="expression">Expression kde se deklaruje p => p....</param>
		/// <param name="_addp">Dodatecne data poskytovateli</param>
		/// <returns>Vraci List malych instanci CYVETOObjektu</returns>
		public static List<cRDDatovyZdrojRDDatovyZdrojSloupec> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojRDDatovyZdrojSloupec, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {		
			// Only expressions the visitor can translate to SQL work here.
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cRDDatovyZdrojRDDatovyZdrojSloupec(sId).LoadToList<cRDDatovyZdrojRDDatovyZdrojSloupec>(whereClause, _addp);
		}


        /// <summary>
        /// Metoda vrací počet nalezených záznamů v tabulce cRDDatovyZdrojRDDatovyZdrojSloupec na základě stromu Expression. Nedochází zde k načítání celých dat ze serveru.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <returns>Vrátí počet nalezených záznamů v tabulce cRDDatovyZdrojRDDatovyZdrojSloupec na základě stromu Expression.</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojRDDatovyZdrojSloupec, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {		
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// The count runs on the server against SQLObjectName; no rows are loaded.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDDatovyZdrojRDDatovyZdrojSloupec(sId).SQLObjectName, sId, whereClause, parameters);
		}

        /// <summary>
        /// Metoda vrací, zda alespoň jeden záznam v tabulce cRDDatovyZdrojRDDatovyZdrojSloupec na základě stromu Expression existuje. Nedochází zde k načítání celých dat ze serveru.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <returns>Zda alespoň jeden záznam v tabulce cRDDatovyZdrojRDDatovyZdrojSloupec na základě stromu Expression existuje.</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojRDDatovyZdrojSloupec, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {		
			// True when at least one link row matches; this is done through a full count.
			return GetRecordsCount(sId, expression, parameters) > 0;			
		}

        /// <summary>
        /// Načte jeden velký CYVETOObjekt cRDDatovyZdrojRDDatovyZdrojSloupec, který lze specifikovat danou expression. Expression definuje where, které je prováděno na operaci.
        /// Metoda nevrací exception pokud dostane nula nebo více záznamů.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vypsaný pokud nalezneme víc záznamů</param>
        /// <returns>Plně načtený CYVETOObjekt cRDDatovyZdrojRDDatovyZdrojSloupec, který lze specifikovat danou expression.</returns>
        public static cRDDatovyZdrojRDDatovyZdrojSloupec GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojRDDatovyZdrojSloupec, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Returns null for zero rows; for several rows the base call uses the supplied text.
			return new cRDDatovyZdrojRDDatovyZdrojSloupec(sId).GetSingleOrNull<cRDDatovyZdrojRDDatovyZdrojSloupec>(whereClause, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

        /// <summary>
        /// Načte jeden velký CYVETOObjekt cRDDatovyZdrojRDDatovyZdrojSloupec, který lze specifikovat danou expression. Expression definuje where, které je prováděno na operaci.
        /// Metoda vrací exception pokud dostane nula nebo více záznamů. 
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vypsaný pokud nalezne víc záznamů</param>
        /// <param name="textProNullOnlyMessageBoxException">Text vypsaný pokud nenalezne nejméně jeden záznam</param>
        /// <returns>Plně načtený CYVETOObjekt cRDDatovyZdrojRDDatovyZdrojSloupec, který lze specifikovat danou expression.</returns>
        public static cRDDatovyZdrojRDDatovyZdrojSloupec GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojRDDatovyZdrojSloupec, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Zero rows or several rows both lead to an error in the base call.
			return new cRDDatovyZdrojRDDatovyZdrojSloupec(sId).GetSingle<cRDDatovyZdrojRDDatovyZdrojSloupec>(whereClause, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);		
		}


		/// <summary>
		/// Proměnná: ID Zdroje
		/// </summary>
		public DBGuid CRDDatovyZdroj_id {

			set {
				// A write without rights throws only if it would really change the id; writing
				// AccessDeny or the same id is ignored.
				if (!IsAccessWrite("cRDDatovyZdroj_id") && value != DBGuid.AccessDeny && !(cRDDatovyZdroj_id).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojRDDatovyZdrojSloupec/cRDDatovyZdroj_id)");
				}
				if (IsAccessWrite("cRDDatovyZdroj_id")) { cRDDatovyZdroj_id = value; }
			}
			
			
			get { if (IsAccessRead("cRDDatovyZdroj_id")) { return cRDDatovyZdroj_id; } else { return DBGuid.AccessDeny; } }
		}

		/// <summary>
		/// Proměnná: ID Sloupce
		/// </summary>
		public DBGuid CRDDatovyZdrojSloupec_id {

			set {
				// Same guard as for the source id, applied to the column id.
				if (!IsAccessWrite("cRDDatovyZdrojSloupec_id") && value != DBGuid.AccessDeny && !(cRDDatovyZdrojSloupec_id).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojRDDatovyZdrojSloupec/cRDDatovyZdrojSloupec_id)");
				}
				if (IsAccessWrite("cRDDatovyZdrojSloupec_id")) { cRDDatovyZdrojSloupec_id = value; }
			}
			
			
			// Unreadable ids come back as DBGuid.AccessDeny, so callers must check for that marker
			// before using the id as a key.
			get { if (IsAccessRead("cRDDatovyZdrojSloupec_id")) { return cRDDatovyZdrojSloupec_id; } else { return DBGuid.AccessDeny; } }
		}


		/// <summary>
		/// Represents int values of all properties
		/// Handy for Set and Load properties
		/// </summary>
		public enum Properties {
			/// <summary>
			/// Indices for SetPropertiesFromDataRow; keep them in step with the field list.
			/// </summary>
			ID = 0,
			CRDDatovyZdroj_id = 1,
			CRDDatovyZdrojSloupec_id = 2
		}

		#endregion
	}
}
