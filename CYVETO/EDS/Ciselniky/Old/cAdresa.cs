/*
 * Maps one row of the _eAdresa SQL object onto typed fields and back. ServerLoad fetches the row
 * through LoadDataset and copies each column into a field as text. ServerSave asks FillEmpty for a
 * blank dataset, copies each field's Value into its first row and hands it to SaveDataSet. The
 * fields are private, so the properties are the only way in from outside, and each one asks the
 * base class for read or write permission on its column first.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky.Old
{
	[Serializable]
	public class cAdresa : cIsprofinCommunication
	{
		public override string SQLObjectName
		{
			get { return "_eAdresa"; }
		}

		/// <summary>
		/// Reads only the first row of the first table. If the lookup returns no rows, Rows[0]
		/// throws IndexOutOfRangeException, and a column name missing from the result throws
		/// ArgumentException. The id column goes into ID, which ServerSave never writes back.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet tabDataSet = LoadDataset(Guid);
			this.ID = tabDataSet.Tables[0].Rows[0]["id"].ToString();

			cStat_ID = tabDataSet.Tables[0].Rows[0]["cStat_ID"].ToString();
			cisloPopisne = tabDataSet.Tables[0].Rows[0]["cisloPopisne"].ToString();
			cisloEvidencni = tabDataSet.Tables[0].Rows[0]["cisloEvidencni"].ToString();
			cisloOrientacni = tabDataSet.Tables[0].Rows[0]["cisloOrientacni"].ToString();
			ulice = tabDataSet.Tables[0].Rows[0]["ulice"].ToString();
			obec = tabDataSet.Tables[0].Rows[0]["obec"].ToString();
			postaDorucovaci = tabDataSet.Tables[0].Rows[0]["postaDorucovaci"].ToString();
			psc = tabDataSet.Tables[0].Rows[0]["psc"].ToString();
		}

		public override void ServerSave()
		{
			// Starts from the dataset FillEmpty returns, not the loaded one, so every mapped
			// column is written from the fields. The column names here must stay in step with the
			// ones ServerLoad reads.
			DataSet tabDataSet = FillEmpty();
			DataRow row = tabDataSet.Tables[0].Rows[0];

			row["cStat_ID"] = cStat_ID.Value;
			row["cisloPopisne"] = cisloPopisne.Value;
			row["cisloEvidencni"] = cisloEvidencni.Value;
			row["cisloOrientacni"] = cisloOrientacni.Value;
			row["ulice"] = ulice.Value;
			row["obec"] = obec.Value;
			row["postaDorucovaci"] = postaDorucovaci.Value;
			row["psc"] = psc.Value;

			this.SaveDataSet(tabDataSet);
		}

		public cAdresa(DBGuid sId) : base(sId) {}
		#region Variables
		/// <summary>
		/// Each field name doubles as its column name and as the key passed to IsAccessRead and
		/// IsAccessWrite.
		/// </summary>
		private DBGuid cStat_ID;
		private DBString cisloPopisne;
		private DBString cisloEvidencni;
		private DBString cisloOrientacni;
		private DBString ulice;
		private DBString obec;
		private DBString postaDorucovaci;
		private DBString psc;

		#endregion
		#region Properties
		/// <summary>
		/// Every property follows this pattern. A denied read returns the AccessDeny value instead
		/// of the field, and a denied write is dropped without error, leaving the field unchanged.
		/// </summary>
		public DBGuid CStat_ID
		{
			get
			{
				if (IsAccessRead("cStat_ID")) return cStat_ID;
				else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("cStat_ID")) cStat_ID = value;
			}
		}
		
		public DBString CisloPopisne
		{
			get
			{
				if (IsAccessRead("cisloPopisne")) return cisloPopisne;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("cisloPopisne")) cisloPopisne = value;
			}
		}
		
		public DBString CisloEvidencni
		{
			get
			{
				if (IsAccessRead("cisloEvidencni")) return cisloEvidencni;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("cisloEvidencni")) cisloEvidencni = value;
			}
		}
		
		public DBString CisloOrientacni
		{
			get
			{
				if (IsAccessRead("cisloOrientacni")) return cisloOrientacni;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("cisloOrientacni")) cisloOrientacni = value;
			}
		}
		
		public DBString Ulice
		{
			get
			{
				if (IsAccessRead("ulice")) return ulice;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("ulice")) ulice = value;
			}
		}
		
		public DBString Obec
		{
			get
			{
				if (IsAccessRead("obec")) return obec;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("obec")) obec = value;
			}
		}
		
		public DBString PostaDorucovaci
		{
			get
			{
				if (IsAccessRead("postaDorucovaci")) return postaDorucovaci;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("postaDorucovaci")) postaDorucovaci = value;
			}
		}
		
		public DBString Psc
		{
			get
			{
				if (IsAccessRead("psc")) return psc;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("psc")) psc = value;
			}
		}
		#endregion
	}
}
