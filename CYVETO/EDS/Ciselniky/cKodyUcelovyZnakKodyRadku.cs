/*
 * Holds a link record in `_eKodyUcelovyZnakKodyRadku` that pairs a purpose-code id with a row-code
 * id. Loading copies id and both links from the first row that LoadDataset returns. Saving sets
 * both links on the first row from FillEmpty and passes the dataset to SaveDataSet.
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
	public class cKodyUcelovyZnakKodyRadku : cIsprofinCommunicationBezHistorie
	{
		private DBGuid eKodyUcelovyZnak_ID;
		private DBGuid eKodyRadku_ID;

		public cKodyUcelovyZnakKodyRadku(CYVETO.MileRio.DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			get { return "_eKodyUcelovyZnakKodyRadku"; }
		}

		public override void ServerLoad(string Guid)
		{
			DataSet ds = LoadDataset(Guid);
			// An empty result makes Rows[0] throw IndexOutOfRangeException before any field is
			// set.
			ID = ds.Tables[0].Rows[0]["id"].ToString();
			eKodyUcelovyZnak_ID = (DBGuid) ds.Tables[0].Rows[0]["eKodyUcelovyZnak_ID"].ToString();
			eKodyRadku_ID = (DBGuid) ds.Tables[0].Rows[0]["eKodyRadku_ID"].ToString();
		}

		public override void ServerSave()
		{
			DataSet ds = FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];
			row["eKodyUcelovyZnak_ID"] = eKodyUcelovyZnak_ID.Value;
			row["eKodyRadku_ID"] = eKodyRadku_ID.Value;
			SaveDataSet(ds);
		}

		public DBGuid EKodyUcelovyZnak_ID
		{
			get { return IsAccessRead("eKodyUcelovyZnak_ID") ? eKodyUcelovyZnak_ID : DBGuid.AccessDeny;}
			// Without write rights the new value is ignored, with no exception.
			set { if (IsAccessWrite("eKodyUcelovyZnak_ID")) eKodyUcelovyZnak_ID = value; }
		}

		public DBGuid EKodyRadku_ID
		{
			// Without read rights this returns DBGuid.AccessDeny instead of the stored link.
			get { return IsAccessRead("eKodyRadku_ID") ? eKodyRadku_ID : DBGuid.AccessDeny;}
			set { if (IsAccessWrite("eKodyRadku_ID")) eKodyRadku_ID = value; }
		}
	}
}
