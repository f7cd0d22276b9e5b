using CYVETO.MileRio.RD.Data;
using CYVETO.MileRio.Interfaces;


using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using System.Data;


using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using System.Data;
using System.Windows.Forms;
using CYVETO;
using CYVETO.MileRio;


namespace CYVETO.MileRio.RD {
	/// <summary>
	/// Diagram uložený jako text
	/// </summary>
	
	[Serializable]
	public class cRDDatovyZdrojDiagram : SmallHistoricObject, IRDDatovyZdrojDiagram {
		#region properties

		
		/// <summary>
		/// Always holds the raw value, whatever the user's rights; the CRDDatovyZdroj_id property
		/// masks it with DBGuid.AccessDeny on read, but load and save go through this field
		/// directly.
		/// </summary>
		private DBGuid cRDDatovyZdroj_id;
		private DBString diagramData;
		private DBString procData;	
		#endregion
			
		
		#region IRDDatovyZdrojDiagram
		/// <summary>
		/// The explicit interface members go through the checked properties, so a caller with no
		/// read right gets the text of DBString.AccessDeny rather than the stored diagram.
		/// </summary>
		string IRDDatovyZdrojDiagram.DiagramData {
			get { return this.DiagramData.ToString(); }
			set { this.DiagramData = value; }
		}
		string IRDDatovyZdrojDiagram.ProcData {
			get { return this.ProcData.ToString(); }
			set { this.ProcData = value; }
		}
		/// <summary>
		/// The string passed in is converted to DBGuid by the implicit conversion that the load
		/// step also relies on.
		/// </summary>
		string IRDDatovyZdrojDiagram.CRDDatovyZdrojId {
			get { return this.CRDDatovyZdroj_id.ToString(); }
			set { this.CRDDatovyZdroj_id = value; }
		}		
		#endregion
		
		
		#region CYVETOObject
				
		
		/// <summary>
		/// konstruktor bez parametru je zde kvuli serializaci
		/// </summary>
		private cRDDatovyZdrojDiagram() {
		}

		/// <summary>
		/// Konstruktor pro maly objekt ziskany pomoci CYVETOId
		/// </summary>
		/// <param name="sId">CYVETOId objektu</param>
		public cRDDatovyZdrojDiagram(DBGuid sId) : base(sId) {
		}		
		
		/// <summary>
		/// Used as the table name for loading and counting, so it must match the database object
		/// exactly.
		/// </summary>
		public override string SQLObjectName {
			get { return "cRDDatovyZdrojDiagram"; }
		}


		/// <summary>
		/// Nastavi pozadovane vlastnosti z objektu DataRow
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) {
			// Fills only the listed properties; the enum values must stay in step with the fields
			// and the column names.
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		//gets property from dataRow
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr) {
			// Writes the fields, not the properties, so loading never hits an access check and
			// never throws on columns the user cannot read.
			cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
			diagramData = dr["diagramData"].ToString();
			procData = dr["procData"].ToString();
		}
		
		//prepares datarow for save
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
			// Saves the raw field values, so a value the user was not allowed to change is written
			// back as it was loaded.
			dr["cRDDatovyZdroj_id"] = cRDDatovyZdroj_id.Value;
			dr["diagramData"] = diagramData.Value;
			dr["procData"] = procData.Value;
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
		public static List<cRDDatovyZdrojDiagram> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			return new cRDDatovyZdrojDiagram(sId).LoadToList<cRDDatovyZdrojDiagram>(_where, _addp);
		}
		
		/// <summary>
		/// vrati List malych instanci tohoto objektu
		/// </summary>
		/// <param name="sId">CYVETOId Objektu</param>
		/// <param name="expression">Expression kde se deklaruje p => p....</param>
		/// <param name="_addp">Dodatecne data poskytovateli</param>
		/// <returns>Vraci List malych instanci CYVETOObjektu</returns>
		public static List<cRDDatovyZdrojDiagram> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojDiagram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {		
			// The expression is turned into an SQL where clause, so only members the visitor can
			// translate may appear in it.
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cRDDatovyZdrojDiagram(sId).LoadToList<cRDDatovyZdrojDiagram>(whereClause, _addp);
		}


        /// <summary>
        /// Metoda vrací počet nalezených záznamů v tabulce cRDDatovyZdrojDiagram na základě stromu Expression. Nedochází zde k načítání celých dat ze serveru.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <returns>Vrátí počet nalezených záznamů v tabulce cRDDatovyZdrojDiagram na základě stromu Expression.</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojDiagram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {		
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Runs a count on the server and returns only the number; no rows are materialised.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDDatovyZdrojDiagram(sId).SQLObjectName, sId, whereClause, parameters);
		}

        /// <summary>
        /// Metoda vrací, zda alespoň jeden záznam v tabulce cRDDatovyZdrojDiagram na základě stromu Expression existuje. Nedochází zde k načítání celých dat ze serveru.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <returns>Zda alespoň jeden záznam v tabulce cRDDatovyZdrojDiagram na základě stromu Expression existuje.</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojDiagram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {		
			// Costs a full count, not an existence check; zero rows gives false.
			return GetRecordsCount(sId, expression, parameters) > 0;			
		}

        /// <summary>
        /// Načte jeden velký CYVETOObjekt cRDDatovyZdrojDiagram, který lze specifikovat danou expression. Expression definuje where, které je prováděno na operaci.
        /// Metoda nevrací exception pokud dostane nula nebo více záznamů.
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vypsaný pokud nalezneme víc záznamů</param>
        /// <returns>Plně načtený CYVETOObjekt cRDDatovyZdrojDiagram, který lze specifikovat danou expression.</returns>
        public static cRDDatovyZdrojDiagram GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojDiagram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Zero rows gives null; several rows make the base call use the given text for its
			// message.
			return new cRDDatovyZdrojDiagram(sId).GetSingleOrNull<cRDDatovyZdrojDiagram>(whereClause, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

        /// <summary>
        /// Načte jeden velký CYVETOObjekt cRDDatovyZdrojDiagram, který lze specifikovat danou expression. Expression definuje where, které je prováděno na operaci.
        /// Metoda vrací exception pokud dostane nula nebo více záznamů. 
        /// </summary>
        /// <param name="sId">CYVETOId Objektu</param>
        /// <param name="expression">Expression kde se deklaruje p => p....</param>
        /// <param name="parameters">Dodatecne data poskytovateli</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vypsaný pokud nalezne víc záznamů</param>
        /// <param name="textProNullOnlyMessageBoxException">Text vypsaný pokud nenalezne nejméně jeden záznam</param>
        /// <returns>Plně načtený CYVETOObjekt cRDDatovyZdrojDiagram, který lze specifikovat danou expression.</returns>
        public static cRDDatovyZdrojDiagram GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojDiagram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			string whereClause = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Unlike GetSingleOrNull, the base call raises an error when zero rows are found or
			// when more than one is found.
			return new cRDDatovyZdrojDiagram(sId).GetSingle<cRDDatovyZdrojDiagram>(whereClause, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);		
		}


		/// <summary>
		/// Proměnná: ID Zdroje pro Diagram
		/// </summary>
		public DBGuid CRDDatovyZdroj_id {

			set {
				// Without write rights, setting AccessDeny or the value already held is allowed
				// and silently ignored, so a masked object can be copied back without an error;
				// any other value throws.
				if (!IsAccessWrite("cRDDatovyZdroj_id") && value != DBGuid.AccessDeny && !(cRDDatovyZdroj_id).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojDiagram/cRDDatovyZdroj_id)");
				}
				// Checked a second time so the ignored cases above never change the field.
				if (IsAccessWrite("cRDDatovyZdroj_id")) { cRDDatovyZdroj_id = value; }
			}
			
			
			// Without read rights the caller gets the AccessDeny marker instead of the stored id.
			get { if (IsAccessRead("cRDDatovyZdroj_id")) { return cRDDatovyZdroj_id; } else { return DBGuid.AccessDeny; } }
		}

		/// <summary>
		/// Proměnná: Data diagramu
		/// </summary>
		public DBString DiagramData {

			set {
				// Same rule as the id: no rights plus AccessDeny or an unchanged value is a no-op,
				// anything else throws.
				if (!IsAccessWrite("diagramData") && value != DBString.AccessDeny && !(diagramData).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojDiagram/diagramData)");
				}
				if (IsAccessWrite("diagramData")) { diagramData = value; }
			}
			
			
			// Returns DBString.AccessDeny, not an empty string, when reading is not allowed.
			get { if (IsAccessRead("diagramData")) { return diagramData; } else { return DBString.AccessDeny; } }
		}

		/// <summary>
		/// Proměnná: Data procedur
		/// </summary>
		public DBString ProcData {

			set {
				// Same write rule as the other properties; a denied write that changes nothing
				// does not throw.
				if (!IsAccessWrite("procData") && value != DBString.AccessDeny && !(procData).Equals(value)) {
					throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojDiagram/procData)");
				}
				if (IsAccessWrite("procData")) { procData = value; }
			}
			
			
			get { if (IsAccessRead("procData")) { return procData; } else { return DBString.AccessDeny; } }
		}


		/// <summary>
		/// Represents int values of all properties
		/// Handy for Set and Load properties
		/// </summary>
		public enum Properties {
			/// <summary>
			/// The numbers are the property indices used by SetPropertiesFromDataRow; reordering or
			/// renumbering them would change which columns are filled.
			/// </summary>
			ID = 0,
			CRDDatovyZdroj_id = 1,
			DiagramData = 2,
			ProcData = 3
		}

		#endregion
	}
}
