using System;
using System.Data;
using CYVETO.Sys.Data;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Summární tabulka pro všechny mazané záznamy v archivním systému
	/// </summary>
	[Serializable]
	public class cDeletedRecords : cIsprofinCommunicationBezHistorie
	{
		#region Private variables
		/// <summary>
		/// Fields hold raw values; reads and writes from outside go through the properties, which
		/// check field access by the lower-case field name.
		/// </summary>
		private DBDateTime datum;
		private DBString loginName;
		private DBString sqlObjectName;
		private DBString columnsString;
		private DBInt lastVersion;
		#endregion

		#region Properties

		/// <summary>
		/// Datum - Datum a čas smazání
		/// </summary>
		public DBDateTime Datum
		{
			get 
			{
				// A denied read returns the AccessDeny marker rather than throwing, so callers
				// must tell it apart from real data.
				if (IsAccessRead("datum")) return datum; else return DBDateTime.AccessDeny; 
			}
			set 
			{
				// A denied write is dropped silently and the old value stays.
				if (IsAccessWrite("datum"))  datum = value; 
			}		
		}
		
		/// <summary>
		/// LoginName - Login Name
		/// </summary>
		public DBString LoginName
		{
			get 
			{
				if (IsAccessRead("loginName")) return loginName; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("loginName"))  loginName = value; 
			}		
		}
		
		/// <summary>
		/// SqlObjectName - Název objektu v databázi
		/// </summary>
		public DBString SqlObjectName
		{
			get 
			{
				if (IsAccessRead("sqlObjectName")) return sqlObjectName; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("sqlObjectName"))  sqlObjectName = value; 
			}		
		}
		
		/// <summary>
		/// ColumnsString - Sloupce objektu
		/// </summary>
		public DBString ColumnsString
		{
			get 
			{
				if (IsAccessRead("columnsString")) return columnsString; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("columnsString"))  columnsString = value; 
			}		
		}
		
		/// <summary>
		/// LastVersion - Hodnota verze ve smazaném záznamu
		/// </summary>
		public DBInt LastVersion
		{
			get 
			{
				if (IsAccessRead("lastVersion")) return lastVersion; else return DBInt.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("lastVersion"))  lastVersion = value; 
			}		
		}
		#endregion

		#region Code

		/// <summary>
		/// Constructor of the class
		/// </summary>
		/// <param name="sId">ID of the row</param>
		public cDeletedRecords(DBGuid sId):base(sId)
		{
		}

		/// <summary>
		/// Name of SQL object for saving
		/// </summary>
		public override string SQLObjectName
		{
			// The record is saved under its own class name, not a prefixed table name like the
			// other records.
			get { return "cDeletedRecords"; }
		}

		/// <summary>
		/// Loading of data from database (on the server)
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			// Only the first row of the first table is read; an empty result fails on the row
			// index.
			DataSet sds = LoadDataset(Guid);
			ID = sds.Tables[0].Rows[0]["id"].ToString();
			// Every column goes through ToString before conversion, so a database null arrives as
			// an empty string and the conversion decides its meaning.
			datum = (DBDateTime)sds.Tables[0].Rows[0]["datum"].ToString();
			loginName = (DBString)sds.Tables[0].Rows[0]["loginName"].ToString();
			sqlObjectName = (DBString)sds.Tables[0].Rows[0]["sqlObjectName"].ToString();
			columnsString = (DBString)sds.Tables[0].Rows[0]["columnsString"].ToString();
			lastVersion = (DBInt)sds.Tables[0].Rows[0]["lastVersion"].ToString();
		}

		/// <summary>
		/// Saving data in database (on the server)
		/// </summary>
		public override void ServerSave()
		{
			// FillEmpty supplies the single row that is filled here; columns not set below keep
			// whatever FillEmpty put in.
			DataSet sds = FillEmpty();
			DataSet ds = sds;
			DataRow dr = ds.Tables[0].Rows[0];
			
			// Writes the private fields directly, bypassing the write checks on the properties.
			dr["datum"] = datum.Value;
			dr["loginName"] = loginName.Value;
			dr["sqlObjectName"] = sqlObjectName.Value;
			dr["columnsString"] = columnsString.Value;
			dr["lastVersion"] = lastVersion.Value;
			SaveDataSet(sds);
		}
		#endregion
	}
}
