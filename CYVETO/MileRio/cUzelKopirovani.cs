/*
 * Maps one row of cUzelKopirovani, holding a cUzel_id and the two flags centralni and lokalni, to
 * typed fields and back. ServerLoad reads row 0 of the loaded dataset, and ServerSave writes the
 * three fields into the row from FillEmpty and saves it. The properties check per-column rights: a
 * denied read returns AccessDeny and a denied write is ignored.
 */
using System;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	[Serializable]
	public class cUzelKopirovani : SmallBaseObject
	{
		private DBGuid cUzel_id;
		private DBBool centralni;
		private DBBool lokalni;

		public cUzelKopirovani(DBGuid sId)
			: base(sId)
		{
		}

		public override string SQLObjectName
		{
			get { return "cUzelKopirovani"; }
		}

		public override void ServerLoad(string Guid)
		{
             // Indexes row 0 directly, so a missing record raises an exception here instead of
             // leaving the fields unset.
             DataSet ds = this.LoadDataset(Guid);
             this.ID = ds.Tables[0].Rows[0]["id"].ToString();
             this.cUzel_id = (DBGuid)ds.Tables[0].Rows[0]["cUzel_id"].ToString();
             this.centralni = (DBBool)ds.Tables[0].Rows[0]["centralni"].ToString();
             this.lokalni = (DBBool)ds.Tables[0].Rows[0]["lokalni"].ToString();
		}

		public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];

            // The id is not written; only the three data columns are filled before SaveDataSet.
            dr["cUzel_id"] = this.cUzel_id.Value;
            dr["centralni"] = this.centralni.Value;
            dr["lokalni"] = this.lokalni.Value;

            base.SaveDataSet(ds);
        }

		public DBGuid CUzel_id
		{
			get {if (IsAccessRead("cUzel_id")) return cUzel_id; else return DBGuid.AccessDeny; }
			set { if (IsAccessWrite("cUzel_id")) cUzel_id = value; }
		}

		public DBBool Centralni
		{
			get { if (IsAccessRead("centralni")) return centralni; else return DBBool.AccessDeny; }
            set { if (IsAccessWrite("centralni")) centralni = value; }
		}

		public DBBool Lokalni
		{
			get { if (IsAccessRead("lokalni")) return lokalni; else return DBBool.AccessDeny; }
            set { if (IsAccessWrite("lokalni")) lokalni = value; }
		}
	}
}
