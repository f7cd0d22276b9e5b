/*
 * Maps one row of the _eKodyHarmonogramTypProjektu object to a server-side entity that holds two
 * GUID links and one text field. The public properties pass every read and write through the
 * inherited access checks, while ServerLoad and ServerSave move the private fields to and from a
 * single DataRow without those checks.
 */
using System;
using System.Data;
using CYVETO.Sys.Data;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;

namespace CYVETO.EDS.Akce
{
	public class cKodyHarmonogramTypProjektu : cIsprofinAkceCommunication
	{
		#region Private variables
		private DBGuid isp_eKodyHarmonogram_id;
		private DBGuid isp_eKodyTypuProjektu_id;
		private DBString akce;
		#endregion

		#region Properties
		public DBGuid Isp_eKodyHarmonogram_id
		{
			get 
			{
				if (IsAccessRead("isp_eKodyHarmonogram_id")) return isp_eKodyHarmonogram_id; else return DBString.AccessDeny; 
			}
			set 
			{
				// A setter without write access drops the value silently, so the field keeps its
				// previous content and the caller gets no error.
				if (IsAccessWrite("isp_eKodyHarmonogram_id"))  isp_eKodyHarmonogram_id = value; 
			}		
		}

		public DBGuid Isp_eKodyTypuProjektu_id
		{
			get 
			{
				if (IsAccessRead("isp_eKodyTypuProjektu_id")) return isp_eKodyTypuProjektu_id; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("isp_eKodyTypuProjektu_id"))  isp_eKodyTypuProjektu_id = value; 
			}		
		}

		public DBString Akce
		{
			get 
			{
				if (IsAccessRead("akce")) return akce; else return DBString.AccessDeny; 
			}
			set 
			{
				if (IsAccessWrite("akce"))  akce = value; 
			}		
		}
		#endregion

		#region Code
		public cKodyHarmonogramTypProjektu(DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			get { return "_eKodyHarmonogramTypProjektu"; }
		}

		public override void ServerLoad(string Guid)
		{
			DataSet sds = LoadDataset(Guid);
			// Only row 0 of table 0 is read, so an empty result makes this index throw, and a
			// DBNull column becomes an empty string through ToString before the cast.
			ID = sds.Tables[0].Rows[0]["id"].ToString();
			isp_eKodyHarmonogram_id = (DBGuid)sds.Tables[0].Rows[0]["isp_eKodyHarmonogram_id"].ToString();
			isp_eKodyTypuProjektu_id = (DBGuid)sds.Tables[0].Rows[0]["isp_eKodyTypuProjektu_id"].ToString();
			akce = (DBString)sds.Tables[0].Rows[0]["akce"].ToString();
		}

		public override void ServerSave()
		{
			DataSet sds = FillEmpty();
			DataSet ds = sds;
			DataRow dr = ds.Tables[0].Rows[0];

			dr["isp_eKodyHarmonogram_id"] = isp_eKodyHarmonogram_id.Value;
			dr["isp_eKodyTypuProjektu_id"] = isp_eKodyTypuProjektu_id.Value;
			dr["akce"] = akce.Value;

			SaveDataSet(sds);
		}
		#endregion
	}
}
