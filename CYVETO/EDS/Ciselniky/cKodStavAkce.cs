using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Kód stavu přípravy akce; cKodStavAkcePod jím v historii nahrazuje identifikátory kódy stavu.
	/// </summary>
	[Serializable]
	public class cKodStavAkce : cIsprofinCommunication
	{
		private DBString kod_stavAkce;

		public cKodStavAkce(DBGuid sId) : base(sId) {}

		public override string SQLObjectName
		{
			get { return "_kodyStavAkce"; }
		}

		/// <summary>
		/// Loads only the code and the id, and an empty result throws at Rows[0].
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet ds = this.LoadDataset(Guid);
			this.kod_stavAkce = ds.Tables[0].Rows[0]["kod_stavAkce"].ToString();
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();
		}

		/// <summary>
		/// Read-only, with no setter and no ServerSave override.
		/// </summary>
		public DBString Kod_stavAkce
		{
			get
			{
				if (IsAccessRead("kod_stavAkce")) return kod_stavAkce;
				else return DBString.AccessDeny;
			}
		}
	}
}
