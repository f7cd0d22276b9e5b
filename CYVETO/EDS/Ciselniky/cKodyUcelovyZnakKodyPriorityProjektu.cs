/*
 * Holds a link record in `_eKodyUcelovyZnakKodyPriorityProjektu` that pairs a purpose-code id with
 * a project-priority id. ServerLoad reads the first row of the first table that LoadDataset
 * returns, and ServerSave writes both ids into the first row of the dataset from FillEmpty before
 * SaveDataSet.
 */
using System;

using CYVETO.MileRio;
using CYVETO.Sys;
using System.Data;
using CYVETO.MileRio.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyUcelovyZnakKodyPriorityProjektu : cIsprofinCommunicationBezHistorie
	{
		private DBGuid eKodyUcelovyZnak_ID;
		private DBGuid eKodyPrioritaProjektu_ID;

		public cKodyUcelovyZnakKodyPriorityProjektu(CYVETO.MileRio.DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			get { return "_eKodyUcelovyZnakKodyPriorityProjektu"; }
		}

		public override void ServerLoad(string Guid)
		{
			DataSet ds = LoadDataset(Guid);
			// Only the first row is read; if the result has no rows, Rows[0] throws
			// IndexOutOfRangeException.
			ID = ds.Tables[0].Rows[0]["id"].ToString();
			eKodyUcelovyZnak_ID = (DBGuid) ds.Tables[0].Rows[0]["eKodyUcelovyZnak_ID"].ToString();
			eKodyPrioritaProjektu_ID = (DBGuid) ds.Tables[0].Rows[0]["eKodyPrioritaProjektu_ID"].ToString();
		}

		public override void ServerSave()
		{
			// The row to save comes from FillEmpty, and only the two link columns are set on it
			// here.
			DataSet ds = FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];
			row["eKodyUcelovyZnak_ID"] = eKodyUcelovyZnak_ID.Value;
			row["eKodyPrioritaProjektu_ID"] = eKodyPrioritaProjektu_ID.Value;
			SaveDataSet(ds);
		}

		public DBGuid EKodyUcelovyZnak_ID
		{
			get { return IsAccessRead("eKodyUcelovyZnak_ID") ? eKodyUcelovyZnak_ID : DBGuid.AccessDeny;}
			// Unlike cKodyUcelovyZnak, a write without write rights is dropped silently instead of
			// throwing.
			set { if (IsAccessWrite("eKodyUcelovyZnak_ID")) eKodyUcelovyZnak_ID = value; }
		}

		public DBGuid EKodyPrioritaProjektu_ID
		{
			get { return IsAccessRead("eKodyPrioritaProjektu_ID") ? eKodyPrioritaProjektu_ID : DBGuid.AccessDeny;}
			set { if (IsAccessWrite("eKodyPrioritaProjektu_ID")) eKodyPrioritaProjektu_ID = value; }
		}
	}
}
