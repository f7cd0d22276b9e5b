/*
 * Holds one record of the _eKodyBanky SQL object in typed fields and moves it between the database
 * and the object. ServerLoad reads the first row returned by LoadDataset column by column.
 * ServerSave fills the first row of a FillEmpty dataset from the fields and passes it to
 * SaveDataSet. Each field is reached through a property guarded by per-column permission checks,
 * and SetReadonlyColumns also locks a column that this class neither loads nor saves.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky.Old
{
	[Serializable]
	public class cKodyBanky : cIsprofinCommunication
	{
		public override string SQLObjectName
		{
			get { return "_eKodyBanky"; }
		}

		/// <summary>
		/// Each column value is turned to text with ToString before it is assigned. The DBDateTime,
		/// DBGuid and DBBool fields therefore take strings and rely on those types' conversion from
		/// string.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet tabDataSet = LoadDataset(Guid);
			this.ID = tabDataSet.Tables[0].Rows[0]["id"].ToString();

			kodBanky = tabDataSet.Tables[0].Rows[0]["kodBanky"].ToString();
			swift = tabDataSet.Tables[0].Rows[0]["swift"].ToString();
			nazev = tabDataSet.Tables[0].Rows[0]["nazev"].ToString();
			zkratka = tabDataSet.Tables[0].Rows[0]["zkratka"].ToString();
			platnostOd = tabDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = tabDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
			cStat_id = tabDataSet.Tables[0].Rows[0]["cStat_id"].ToString();
			smvs = tabDataSet.Tables[0].Rows[0]["smvs"].ToString();
		}

		/// <summary>
		/// Writes the same column names ServerLoad reads, except id. Adding a column means updating
		/// both methods and the field list.
		/// </summary>
		public override void ServerSave()
		{
			DataSet tabDataSet = FillEmpty();
			DataRow row = tabDataSet.Tables[0].Rows[0];

			row["kodBanky"] = kodBanky.Value;
			row["swift"] = swift.Value;
			row["nazev"] = nazev.Value;
			row["zkratka"] = zkratka.Value;
			row["platnostOd"] = platnostOd.Value;
			row["platnostDo"] = platnostDo.Value;
			row["cStat_id"] = cStat_id.Value;
			row["smvs"] = smvs.Value;

			this.SaveDataSet(tabDataSet);
		}

		public cKodyBanky(DBGuid sId) : base(sId) {}
	
		/// <summary>
		/// Runs the base rules first, then marks kodStatuZkraceny read-only. The first table must
		/// contain that column: for a missing name the indexer returns null and the ReadOnly
		/// assignment throws.
		/// </summary>
		protected override void SetReadonlyColumns(System.Data.DataSet ObjDataSet)
		{
			base.SetReadonlyColumns(ObjDataSet);
			ObjDataSet.Tables[0].Columns["kodStatuZkraceny"].ReadOnly = true;
		}
		#region Variables
		private DBString kodBanky;
		private DBString swift;
		private DBString nazev;
		private DBString zkratka;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		private DBGuid cStat_id;
		private DBBool smvs;

		#endregion
		#region Properties
		public DBString KodBanky
		{
			get
			{
				if (IsAccessRead("kodBanky")) return kodBanky;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("kodBanky")) kodBanky = value;
			}
		}
		
		public DBString Swift
		{
			get
			{
				if (IsAccessRead("swift")) return swift;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("swift")) swift = value;
			}
		}
		
		public DBString Nazev
		{
			get
			{
				if (IsAccessRead("nazev")) return nazev;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("nazev")) nazev = value;
			}
		}
		
		public DBString Zkratka
		{
			get
			{
				if (IsAccessRead("zkratka")) return zkratka;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("zkratka")) zkratka = value;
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
		
		public DBGuid CStat_id
		{
			get
			{
				if (IsAccessRead("cStat_id")) return cStat_id;
				else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("cStat_id")) cStat_id = value;
			}
		}
		
		/// <summary>
		/// A denied read returns DBBool.AccessDeny, and a denied write leaves smvs as it was.
		/// </summary>
		public DBBool Smvs
		{
			get
			{
				if (IsAccessRead("smvs")) return smvs;
				else return DBBool.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("smvs")) smvs = value;
			}
		}
		#endregion
	}
}
