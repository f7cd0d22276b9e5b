/*
 * A DataSet subclass with helpers for one table or row at a time: switching any DataSet to binary
 * remoting, fetching a row by index, finding or creating a row by ID, and stamping new and edited
 * rows. SetGuid and IncVersion pick rows by RowState, so they only see rows changed since the last
 * AcceptChanges.
 */
using System;
using System.Data;

namespace CYVETO.Sys.Data {

	/// <summary>
	/// DataSet
	/// </summary>
	[Serializable()]
	public class DataSetMain : DataSet {

		/// <summary>
		/// Nastavení vzdáleného formátu na binárka.
		/// </summary>
		public static void SetDataSetRemotingFormatToBinary (System.Data.DataSet ds) {
			if (ds != null) {
				ds.RemotingFormat = System.Data.SerializationFormat.Binary;
				if (ds.Tables.Count > 0) {
					foreach (DataTable dt in ds.Tables) {
						if (dt.Columns.Count > 0) {
							foreach (DataColumn dc in dt.Columns) {
								if (dc.DataType == typeof (DateTime)) {
									// Unspecified keeps DateTime values from being shifted between
									// time zones when the DataSet is serialized.
									dc.DateTimeMode = DataSetDateTime.Unspecified;
								}
							}
						}
					}
				}
			}
		}

		public DataSetMain() {
		}

		/// <summary>
		/// Designer serializition 
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
#pragma warning disable 1591
		protected DataSetMain(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
#pragma warning restore 1591

		/// <summary>
		/// Inicializace
		/// </summary>
		private void InitializeComponent() {
			this.BeginInit();
			this.Locale = new System.Globalization.CultureInfo("cs-CZ");
			this.EndInit();
		}

		public DataRow GiveMeDataRow(int cisloRadku) {
			
			DataRow dataRow = null;
			// Returns null when there is no table or cisloRadku is at or past the row count of the
			// first table.
			if (Tables.Count > 0) if (Tables[0].Rows.Count > cisloRadku) {
				dataRow = Tables[0].Rows[cisloRadku];
			}
			return dataRow;
		}

		public DataRow GetDataRow(string TableName, string UID) {
			DataRow dr = null;
			DataRow dtNew;
			DataTable dt = Tables[TableName];
			dtNew = dt.NewRow();
			// Both sides are lowercased, so "ABC" matches a stored "abc".
			UID = UID.ToLower();
			string UIDradky;
			foreach(DataRow o in dt.Rows){
				UIDradky = o["ID"].ToString();
				if (o["ID"].ToString().ToLower() == UID) {
					dtNew = o;
					break;
				}
			}
			// With no match dtNew is still the fresh NewRow, so it is added and given the
			// lowercased UID as its ID.
			if (!dtNew["ID"].ToString().ToLower().Equals(UID)) {
				dt.Rows.Add(dtNew);
				dtNew["ID"] = UID;
			}
			dr = dtNew;
			return dr;
		}




		public void IncVersion(string TableName) {
			int MaxValue = 0;
			int POCrad = Tables[TableName].Rows.Count;
			int iRad = 0;
			for (iRad = 0; iRad < POCrad; iRad++) {
				if (Tables[TableName].Rows[iRad].RowState == DataRowState.Modified) {
					// An empty lastVersion starts at 1, otherwise it goes up by one, so 4 becomes
					// 5.
					if (Tables[TableName].Rows[iRad]["lastVersion"] == System.Convert.DBNull) {
						MaxValue = 1;
					} else
						MaxValue = int.Parse(Tables[TableName].Rows[iRad]["lastVersion"].ToString()) + 1;
					Tables[TableName].Rows[iRad]["lastVersion"] = MaxValue;
				}
			}
		}

		public void SetGuid(string TableName) {
			int POCrad = Tables[TableName].Rows.Count;
			int iRad = 0;
			for (iRad = 0; iRad < POCrad; iRad++) {
				if (Tables[TableName].Rows[iRad].RowState == DataRowState.Added) {
					// An id already set on an added row is kept, but lastVersion is always reset
					// to 1.
					if (Tables[TableName].Rows[iRad]["id"] == DBNull.Value) Tables[TableName].Rows[iRad]["id"] = System.Guid.NewGuid();
					Tables[TableName].Rows[iRad]["lastVersion"] = 1;
				}
			}
		}
	}
}
