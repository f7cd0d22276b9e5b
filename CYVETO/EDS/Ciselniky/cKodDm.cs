/*
 * Maps a record of the _KodyDm SQL object, with three text columns and two dates, onto private
 * fields. ServerLoad copies the first returned row into the fields. ServerSave copies them into
 * the first row of a FillEmpty dataset and then calls SaveDataSet. The properties gate each field
 * by column permission.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodDm : cIsprofinCommunication
	{
		public override string SQLObjectName
		{
			get { return "_KodyDm"; }
		}

		/// <summary>
		/// ID is assigned between the other columns, and nothing depends on that order. A failing
		/// lookup before it, however, leaves ID unset while the earlier fields are already filled.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet tabDataSet = LoadDataset(Guid);

			kod_dm = tabDataSet.Tables[0].Rows[0]["kod_dm"].ToString();
			popis = tabDataSet.Tables[0].Rows[0]["popis"].ToString();
			plny_popis = tabDataSet.Tables[0].Rows[0]["plny_popis"].ToString();
			this.ID = tabDataSet.Tables[0].Rows[0]["id"].ToString();
			platnostOd = tabDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = tabDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
		}

		public override void ServerSave()
		{
			DataSet tabDataSet = FillEmpty();
			DataRow row = tabDataSet.Tables[0].Rows[0];

			// id is not among the columns written, so the saved row keeps whatever FillEmpty
			// placed there.
			row["kod_dm"] = kod_dm.Value;
			row["popis"] = popis.Value;
			row["plny_popis"] = plny_popis.Value;
			row["platnostOd"] = platnostOd.Value;
			row["platnostDo"] = platnostDo.Value;

			this.SaveDataSet(tabDataSet);
		}

		public cKodDm(DBGuid sId) : base(sId) {}
		#region Variables
		/// <summary>
		/// Each field name matches its column and the permission key its property passes, so
		/// renaming one means renaming every use.
		/// </summary>
		private DBString kod_dm;
		private DBString popis;
		private DBString plny_popis;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		#endregion
		#region Properties
		public DBString Kod_dm
		{
			get
			{
				if (IsAccessRead("kod_dm")) return kod_dm;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("kod_dm")) kod_dm = value;
			}
		}
		
		public DBString Popis
		{
			get
			{
				if (IsAccessRead("popis")) return popis;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("popis")) popis = value;
			}
		}
		
		public DBString Plny_popis
		{
			get
			{
				if (IsAccessRead("plny_popis")) return plny_popis;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("plny_popis")) plny_popis = value;
			}
		}
		
		public DBDateTime PlatnostOd
		{
			get
			{
				if (IsAccessRead("platnostOd")) return platnostOd;
				else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostOd")) platnostOd = value;
			}
		}
		
		public DBDateTime PlatnostDo
		{
			get
			{
				if (IsAccessRead("platnostDo")) return platnostDo;
				else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostDo")) platnostDo = value;
			}
		}
		#endregion
	}
}
