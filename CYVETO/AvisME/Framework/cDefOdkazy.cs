namespace CYVETO.AvisME.Framework {


	///<summary>Vestavena trida "odkazy resource/tooltip". </summary>
    ///<descriptionLink type="ReferenceBase" name="binding://cDefOdkazy">Automaticky generovaný popis objektu (třídy)</descriptionLink>
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
	public class cDefOdkazy : CYVETO.MileRio.SmallHistoricObject {






/// <summary>
/// The member names must match the column names used by LoadToListColumn and LoadValue. Their
/// numbers follow ID=0 and do not match the field indexes in the region headers, which start at 0
/// for identifikator.
/// </summary>
public enum Properties {
ID=0,
Identifikator=1,
Odkaz=2,
Poznamka=3,
Tooltip=4
}


#region Konstruktory

		///<summary>Konstruktor pro sys_exec naplneni vlastnosti objektu (instance) z datoveho ctecky
		///</summary>
		private cDefOdkazy() { }

		///<summary>Rezervovany konstruktor pro generovani nove instance
		///Je vyuzivan aplikacni vrstvou pro cteni, listovani dat a vytvareni novych zaznamu - nebude urcite pouzit v klientsky psanych metodach
		///</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public cDefOdkazy(CYVETO.MileRio.DBGuid sId) : base(sId) { }

		#endregion

		#region SQLObjectName, SetPropertiesFromDataRow

		///<summary>Jmeno v SQL databazi odkazujici na konkretni zdroj dat v databazi
		///</summary>
		public override string SQLObjectName { get { return "cDefOdkazy"; } }



		/// <summary>
		/// Fills only the listed properties from the row, using the enum names as keys.
		/// </summary>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cDefOdkazy.Properties[] propertiesToSet) {
			this.SetPropertiesFromDataRow<cDefOdkazy.Properties>(dr, propertiesToSet);
		}

		#endregion


/// <summary>
/// Assigns the backing fields directly, so loading does not depend on write rights. Null columns
/// become empty strings through ToString. All four column names must exist in the row, otherwise
/// the indexer throws.
/// </summary>
protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
				identifikator= (CYVETO.MileRio.DBString)dr["identifikator"].ToString();
				odkaz= (CYVETO.MileRio.DBString)dr["odkaz"].ToString();
				poznamka= (CYVETO.MileRio.DBString)dr["poznamka"].ToString();
				tooltip= (CYVETO.MileRio.DBString)dr["tooltip"].ToString();
}
/// <summary>
/// Saves the stored field values, bypassing the read-right check in the getters, so the AccessDeny
/// marker is never written to the row.
/// </summary>
protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
				dr["identifikator"]= identifikator.Value;
				dr["odkaz"]= odkaz.Value;
				dr["poznamka"]= poznamka.Value;
				dr["tooltip"]= tooltip.Value;
}
public override bool JeToModelovanyObjekt { get { return  true; } }
public override bool UseStandard4Procedures { get { return  true; } }


public static System.Collections.Generic.List<cDefOdkazy> LoadToList(CYVETO.MileRio.DBGuid sId, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null , int? top=default(int?)) {
			return new cDefOdkazy(sId).LoadToList<cDefOdkazy>(_where, _addp, top);
		}

		public static System.Collections.Generic.List<cDefOdkazy> LoadToList(CYVETO.MileRio.DBGuid sId, System.Data.DataTable dataTable) {
			return new cDefOdkazy(sId).LoadToList<cDefOdkazy>(dataTable);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static System.Collections.Generic.List<cDefOdkazy> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = default(int?)) {
			// true here and in GetRecordsCount and GetSingle, but false in the column and value
			// loaders; keep the flag per overload. The visitor turns captured variables,
			// properties and method results into constants, so they are evaluated once, when the
			// query is built.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);
			return new cDefOdkazy(sId).LoadToList<cDefOdkazy>(where, _addp, top);
		}




public static System.Collections.Generic.List<T> LoadToListColumn<T>(CYVETO.MileRio.DBGuid sId, cDefOdkazy.Properties column, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null , int? top=default(int?)) {
			// The column passed is the enum member name, for example "Identifikator", not the
			// lowercase field name used in the data row.
			return CYVETO.MileRio.CYVETODataCommunication.GetListFromDataStore<T>(new cDefOdkazy(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, top, null);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static System.Collections.Generic.List<T> LoadToListColumn<T>(CYVETO.MileRio.DBGuid sId, cDefOdkazy.Properties column, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = default(int?)) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			return CYVETO.MileRio.CYVETODataCommunication.GetListFromDataStore<T>(new cDefOdkazy(sId).SQLObjectName, sId, column.ToString(), where, _addp, false, top, null);
		}

public static T LoadValue<T>(CYVETO.MileRio.DBGuid sId, cDefOdkazy.Properties column, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			return CYVETO.MileRio.CYVETODataCommunication.GetValueFromDataStore<T>(new cDefOdkazy(sId).SQLObjectName, sId, column.ToString(), where, _addp, false, null);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static T LoadValue<T>(CYVETO.MileRio.DBGuid sId, cDefOdkazy.Properties column, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null) {
			return CYVETO.MileRio.CYVETODataCommunication.GetValueFromDataStore<T>(new cDefOdkazy(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, null);
		}




public static T LoadValueOrDefault<T>(CYVETO.MileRio.DBGuid sId, cDefOdkazy.Properties column, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			// Unlike LoadValue, this returns the default of T when no value is found.
			return CYVETO.MileRio.CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cDefOdkazy(sId).SQLObjectName, sId, column.ToString(), where, _addp, false, null);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static T LoadValueOrDefault<T>(CYVETO.MileRio.DBGuid sId, cDefOdkazy.Properties column, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null) {
			return CYVETO.MileRio.CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cDefOdkazy(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, null);
		}

		///<summary>Metoda GetRecordsCount s parametry a expression</summary>
		public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cDefOdkazy(sId).SQLObjectName, sId, where, parameters);
		}

		///<summary>Metoda ExistsRecords s parametry a expression</summary>
		public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			// True when at least one record matches; the whole count is computed first.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		///<summary>Metoda GetSingleOrNull s parametry a expression</summary>
		public static cDefOdkazy GetSingleOrNull(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			// The optional text is the message used when more than one record matches; no match
			// gives null.
			return new cDefOdkazy(sId).GetSingleOrNull<cDefOdkazy>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		///<summary>Metoda GetSingle s parametry a expression</summary>
		public static cDefOdkazy GetSingle(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<cDefOdkazy, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			// GetSingle also takes a message for the case where no record matches, so unlike
			// GetSingleOrNull it treats an empty result as an error.
			return new cDefOdkazy(sId).GetSingle<cDefOdkazy>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#region	identifikator - 0 (identifikator	varchar(50)	Unchecked)
		protected CYVETO.MileRio.DBString identifikator;

		///<summary>Vlastnost je urcena pro zapis dat do obijektu
		///</summary>
		public CYVETO.MileRio.DBString Identifikator {
			set {
				// A value that is unchanged, or equal to the AccessDeny marker, is tolerated
				// without write rights; only a real change throws.
				if (!IsAccessWrite("identifikator") && value != CYVETO.MileRio.DBString.AccessDeny && !identifikator.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefOdkazy/identifikator)");
				if (IsAccessWrite("identifikator")) identifikator = value;
			} get {
				// Callers without read rights get the AccessDeny marker, so comparing against it
				// tells a hidden value apart from an empty one.
				if (IsAccessRead("identifikator")) return identifikator; 
				return CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region	odkaz - 1 (odkaz	varchar(1000)	Checked)
		protected CYVETO.MileRio.DBString odkaz;

		///<summary>Vlastnost je urcena pro zapis dat do obijektu
		///</summary>
		public CYVETO.MileRio.DBString Odkaz {
			set {
				// Same guard as for identifikator: only a real change to a field without write
				// rights throws; other writes are silently ignored.
				if (!IsAccessWrite("odkaz") && value != CYVETO.MileRio.DBString.AccessDeny && !odkaz.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefOdkazy/odkaz)");
				if (IsAccessWrite("odkaz")) odkaz = value;
			} get {
				if (IsAccessRead("odkaz")) return odkaz; 
				return CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region	poznamka - 2 (poznamka	nvarchar(MAX)	Checked)
		protected CYVETO.MileRio.DBString poznamka;

		///<summary>Vlastnost je urcena pro zapis dat do obijektu
		///</summary>
		public CYVETO.MileRio.DBString Poznamka {
			set {
				if (!IsAccessWrite("poznamka") && value != CYVETO.MileRio.DBString.AccessDeny && !poznamka.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefOdkazy/poznamka)");
				if (IsAccessWrite("poznamka")) poznamka = value;
			} get {
				if (IsAccessRead("poznamka")) return poznamka; 
				return CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region	tooltip - 3 (tooltip	nvarchar(max)	Checked)
		protected CYVETO.MileRio.DBString tooltip;

		///<summary>Vlastnost je urcena pro zapis dat do obijektu
		///</summary>
		public CYVETO.MileRio.DBString Tooltip {
			set {
				// Same write rule as the other fields: a real change without rights throws, while
				// an unchanged value or the AccessDeny marker is ignored.
				if (!IsAccessWrite("tooltip") && value != CYVETO.MileRio.DBString.AccessDeny && !tooltip.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefOdkazy/tooltip)");
				if (IsAccessWrite("tooltip")) tooltip = value;
			} get {
				if (IsAccessRead("tooltip")) return tooltip; 
				return CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion


}
}
