/*
 * Represents a row of the _eKodyFunkceStatuKodySkp SQL object that holds two guid columns.
 * ServerLoad reads both guids and the id from the first returned row. ServerSave writes both guids
 * into the first row of a FillEmpty dataset and saves it, and each guid is exposed through a
 * permission-checked property.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyFunkceStatuKodySKP : cIsprofinCommunication
	{
		public override string SQLObjectName
		{
			get { return "_eKodyFunkceStatuKodySkp"; }
		}

		public override void ServerLoad(string Guid)
		{
			DataSet tabDataSet = LoadDataset(Guid);
			this.ID = tabDataSet.Tables[0].Rows[0]["id"].ToString();

			eKodyFunkceStatu_id = tabDataSet.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
			eKodySkp_id = tabDataSet.Tables[0].Rows[0]["eKodySkp_id"].ToString();
		}

		public override void ServerSave()
		{
			DataSet tabDataSet = FillEmpty();
			DataRow row = tabDataSet.Tables[0].Rows[0];

			// Both guids are written on every save. If a property write was refused, the value
			// loaded earlier is what gets saved.
			row["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			row["eKodySkp_id"] = eKodySkp_id.Value;

			this.SaveDataSet(tabDataSet);
		}

		public cKodyFunkceStatuKodySKP(DBGuid sId) : base(sId) {}
		#region Variables
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid eKodySkp_id;

		#endregion
		#region Properties
		public DBGuid EKodyFunkceStatu_id
		{
			get
			{
				if (IsAccessRead("eKodyFunkceStatu_id")) return eKodyFunkceStatu_id;
				else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyFunkceStatu_id")) eKodyFunkceStatu_id = value;
			}
		}
		
		public DBGuid EKodySkp_id
		{
			get
			{
				if (IsAccessRead("eKodySkp_id")) return eKodySkp_id;
				else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodySkp_id")) eKodySkp_id = value;
			}
		}
		#endregion
	}
}
