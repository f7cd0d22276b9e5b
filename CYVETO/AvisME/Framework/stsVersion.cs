/*
 * Maps rows of the "stsVersion" data source (a string key klic and an integer version) to objects,
 * and also keeps a process-wide static cache from key to version that is guarded by a
 * reader-writer lock. The static loaders create a throwaway instance to get SQLObjectName and the
 * base class query methods. The expression overloads first turn the LINQ predicate into a SQL
 * where clause plus parameters, then pass it to the data communication layer. The fill methods
 * copy the two columns between DataRow and fields, while the public properties check per-column
 * read and write access.
 */
namespace CYVETO.AvisME.Framework {

	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
	public class stsVersion : CYVETO.MileRio.SmallHistoricObject {





/// <summary>
/// Member names also serve as column names, because the column loaders pass column.ToString():
/// Properties.Version is sent as "Version". Renaming a member therefore changes the column that is
/// queried.
/// </summary>
public enum Properties {
ID=0,
Klic=1,
Version=2,
}
public enum STSVersionEnum
{
cParametry
}
/// <summary>
/// Shared by every thread and instance of the process; it is read or written only while holding
/// locker, since Dictionary does not allow a write to run alongside reads.
/// </summary>
private static System.Collections.Generic.Dictionary<string, int> stsVersionCache = new System.Collections.Generic.Dictionary<string, int>();
/// <summary>
/// Lets many GetVersionCache calls read at the same time, while SetVersionCache gets exclusive
/// access.
/// </summary>
private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
public static int GetVersionCache(string key)
        {
            // -1 means that no version is cached for the key: before any SetVersionCache("a", 5)
            // the call returns -1, and afterwards it returns 5.
            int retVal = -1;
            // The lock is taken before the try so that ExitReadLock runs only after a successful
            // enter; a null key makes ContainsKey throw, and the finally still releases the lock.
            locker.EnterReadLock();
            try
            {
                // The ContainsKey check and the indexer run under the same read lock, so no writer
                // can change the entry between them.
                if (stsVersionCache.ContainsKey(key)) retVal = stsVersionCache[key];
            }
            finally
            {
                locker.ExitReadLock();
            }
            return retVal;
        }
        /// <summary>
        /// Stores the value whether or not the key already exists and does not compare versions, so
        /// a lower number replaces a higher one.
        /// </summary>
        public static void SetVersionCache(string key, int stateServerVersion)
        {
            // The exclusive lock keeps readers out while Add may resize the dictionary.
            locker.EnterWriteLock();
            try
            {
                if (stsVersionCache.ContainsKey(key)) stsVersionCache[key] = stateServerVersion;
                else stsVersionCache.Add(key, stateServerVersion);
            }
            finally
            {
                locker.ExitWriteLock();
            }
        }

    #region Konstruktory

		///<summary>Konstruktor pro sys_exec naplneni vlastnosti objektu (instance) z datoveho ctecky
		///</summary>
		private stsVersion() { }

		///<summary>Rezervovany konstruktor pro generovani nove instance
		///Je vyuzivan aplikacni vrstvou pro cteni, listovani dat a vytvareni novych zaznamu - nebude urcite pouzit v klientsky psanych metodach
		///</summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public stsVersion(CYVETO.MileRio.DBGuid sId) : base(sId) { }

		#endregion

		#region SQLObjectName, SetPropertiesFromDataRow

		///<summary>Jmeno v SQL databazi odkazujici na konkretni zdroj dat v databazi
		///</summary>
		public override string SQLObjectName { get { return "stsVersion"; } }



		/// <summary>
		/// Forwards to the base generic method, typed with this class's Properties enum, so that
		/// only the listed columns are set.
		/// </summary>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params stsVersion.Properties[] propertiesToSet) {
			this.SetPropertiesFromDataRow<stsVersion.Properties>(dr, propertiesToSet);
		}

		#endregion


/// <summary>
/// Both values pass through ToString, so a DBNull column arrives as an empty string, and the
/// version text is converted by the string cast that DBInt defines.
/// </summary>
protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
				klic= (CYVETO.MileRio.DBString)dr["klic"].ToString();
				version= (CYVETO.MileRio.DBInt)dr["version"].ToString();
}
/// <summary>
/// Reads the fields directly, not through the properties, so the save path does not depend on the
/// read access checks.
/// </summary>
protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
				dr["klic"]= klic.Value;
				dr["version"]= version.Value;
}
public override bool JeToModelovanyObjekt { get { return  true; } }
public override bool UseStandard4Procedures { get { return  true; } }


/// <summary>
/// The instance exists only so that the base LoadToList can run against this type's SQLObjectName.
/// </summary>
public static System.Collections.Generic.List<stsVersion> LoadToList(CYVETO.MileRio.DBGuid sId, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null , int? top=default(int?)) {
			return new stsVersion(sId).LoadToList<stsVersion>(_where, _addp, top);
		}

		/// <summary>
		/// Builds the objects from rows that are already loaded, without running a query.
		/// </summary>
		public static System.Collections.Generic.List<stsVersion> LoadToList(CYVETO.MileRio.DBGuid sId, System.Data.DataTable dataTable) {
			return new stsVersion(sId).LoadToList<stsVersion>(dataTable);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static System.Collections.Generic.List<stsVersion> LoadToList(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = default(int?)) {
			// GetSQLWhere can add parameters to _addp through ref, so the where string only works
			// together with the updated _addp that is passed on next.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);
			return new stsVersion(sId).LoadToList<stsVersion>(where, _addp, top);
		}




/// <summary>
/// _where is raw SQL that is passed through unchanged; only the single column named by column is
/// returned, one list item per row.
/// </summary>
public static System.Collections.Generic.List<T> LoadToListColumn<T>(CYVETO.MileRio.DBGuid sId, stsVersion.Properties column, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null , int? top=default(int?)) {
			return CYVETO.MileRio.CYVETODataCommunication.GetListFromDataStore<T>(new stsVersion(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, top, null);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static System.Collections.Generic.List<T> LoadToListColumn<T>(CYVETO.MileRio.DBGuid sId, stsVersion.Properties column, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = default(int?)) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			return CYVETO.MileRio.CYVETODataCommunication.GetListFromDataStore<T>(new stsVersion(sId).SQLObjectName, sId, column.ToString(), where, _addp, false, top, null);
		}

/// <summary>
/// Same predicate translation as the list loaders, but the last GetSQLWhere argument is false here,
/// as in the other column and value loaders.
/// </summary>
public static T LoadValue<T>(CYVETO.MileRio.DBGuid sId, stsVersion.Properties column, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			return CYVETO.MileRio.CYVETODataCommunication.GetValueFromDataStore<T>(new stsVersion(sId).SQLObjectName, sId, column.ToString(), where, _addp, false, null);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static T LoadValue<T>(CYVETO.MileRio.DBGuid sId, stsVersion.Properties column, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null) {
			return CYVETO.MileRio.CYVETODataCommunication.GetValueFromDataStore<T>(new stsVersion(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, null);
		}




public static T LoadValueOrDefault<T>(CYVETO.MileRio.DBGuid sId, stsVersion.Properties column, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			return CYVETO.MileRio.CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new stsVersion(sId).SQLObjectName, sId, column.ToString(), where, _addp, false, null);
		}

		///<summary>Metoda pro nacteni pole podle parametru expression
		///Metoda resi hodnoty parametru tak, ze volanou promennou, property object, nebo return metodu vyhodnoti a doda jako konstantu db provideru
		///</summary>
		public static T LoadValueOrDefault<T>(CYVETO.MileRio.DBGuid sId, stsVersion.Properties column, string _where= null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp=null) {
			return CYVETO.MileRio.CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new stsVersion(sId).SQLObjectName, sId, column.ToString(), _where, _addp, false, null);
		}

		///<summary>Metoda GetRecordsCount s parametry a expression</summary>
		public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			// The count is produced by a select-count query on the data source, not by loading the
			// rows.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new stsVersion(sId).SQLObjectName, sId, where, parameters);
		}

		///<summary>Metoda ExistsRecords s parametry a expression</summary>
		public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
			// True when the count for the predicate is at least 1; the full count query still
			// runs.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		///<summary>Metoda GetSingleOrNull s parametry a expression</summary>
		public static stsVersion GetSingleOrNull(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
			// The text is forwarded to the base method for the case where more than one record
			// matches.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return new stsVersion(sId).GetSingleOrNull<stsVersion>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		///<summary>Metoda GetSingle s parametry a expression</summary>
		public static stsVersion GetSingle(CYVETO.MileRio.DBGuid sId, System.Linq.Expressions.Expression<System.Func<stsVersion, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
			// Forwards two message texts: one for more than one match and one for no match.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return new stsVersion(sId).GetSingle<stsVersion>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#region	klic - 0 (klic	varchar(255)	Unchecked)
		protected CYVETO.MileRio.DBString klic;

		///<summary>Vlastnost je urcena pro zapis dat do obijektu
		///</summary>
		public CYVETO.MileRio.DBString Klic {
			set {
				// Throws only when write access is missing, the value is not the AccessDeny
				// sentinel and it differs from the current value. Writing back the same value, or
				// AccessDeny, without access is therefore ignored silently.
				if (!IsAccessWrite("klic") && value != CYVETO.MileRio.DBString.AccessDeny && !klic.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (stsVersion/klic)");
				// Checked a second time so that a denied write that did not throw leaves the field
				// unchanged.
				if (IsAccessWrite("klic")) klic = value;
			} get {
				// When read access is denied, the getter returns the AccessDeny sentinel instead
				// of throwing, so callers must compare with it.
				if (IsAccessRead("klic")) return klic; 
				return CYVETO.MileRio.DBString.AccessDeny;
			}
		}
		#endregion
		#region	version - 1 (verze	int	Unchecked)
		protected CYVETO.MileRio.DBInt version;

		///<summary>Vlastnost je urcena pro zapis dat do obijektu
		///</summary>
		public CYVETO.MileRio.DBInt Version {
			set {
				// Same guard as Klic, using DBInt's AccessDeny sentinel: a denied caller may
				// assign back the value it read, without error.
				if (!IsAccessWrite("version") && value != CYVETO.MileRio.DBInt.AccessDeny && !version.Equals(value))
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (stsVersion/version)");
				if (IsAccessWrite("version")) version = value;
			} get {
				if (IsAccessRead("version")) return version; 
				return CYVETO.MileRio.DBInt.AccessDeny;
			}
		}
		#endregion


}
}
