/*
 * Loads and saves one record of the _kodyEvidence SQL object through typed fields. ServerLoad
 * takes the first row from LoadDataset, copying id into ID. ServerSave writes the six data columns
 * into the first row of a FillEmpty dataset and submits it with SaveDataSet. Reads and writes from
 * outside pass through properties that ask IsAccessRead or IsAccessWrite about the column name.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodEvidence : cIsprofinCommunication
	{
		public override string SQLObjectName
		{
			get { return "_kodyEvidence"; }
		}

		public override void ServerLoad(string Guid)
		{
			DataSet tabDataSet = LoadDataset(Guid);

			kod_evidence = tabDataSet.Tables[0].Rows[0]["kod_evidence"].ToString();
			popis = tabDataSet.Tables[0].Rows[0]["popis"].ToString();
			this.ID = tabDataSet.Tables[0].Rows[0]["id"].ToString();
			textCisla = tabDataSet.Tables[0].Rows[0]["textCisla"].ToString();
			formular = tabDataSet.Tables[0].Rows[0]["formular"].ToString();
			platnostOd = tabDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = tabDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
		}

		/// <summary>
		/// id is not copied here, so whatever FillEmpty places in that column is what gets saved.
		/// </summary>
		public override void ServerSave()
		{
			DataSet tabDataSet = FillEmpty();
			DataRow row = tabDataSet.Tables[0].Rows[0];

			row["kod_evidence"] = kod_evidence.Value;
			row["popis"] = popis.Value;
			row["textCisla"] = textCisla.Value;
			row["formular"] = formular.Value;
			row["platnostOd"] = platnostOd.Value;
			row["platnostDo"] = platnostDo.Value;

			this.SaveDataSet(tabDataSet);
		}

		public cKodEvidence(DBGuid sId) : base(sId) {}
		#region Variables
		/// <summary>
		/// The names double as column names in both methods and as permission keys in the
		/// properties.
		/// </summary>
		private DBString kod_evidence;
		private DBString popis;
		private DBString textCisla;
		private DBString formular;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		#endregion
		#region Properties
		public DBString Kod_evidence
		{
			get
			{
				if (IsAccessRead("kod_evidence")) return kod_evidence;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("kod_evidence")) kod_evidence = value;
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
		
		public DBString TextCisla
		{
			get
			{
				if (IsAccessRead("textCisla")) return textCisla;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("textCisla")) textCisla = value;
			}
		}
		
		public DBString Formular
		{
			get
			{
				if (IsAccessRead("formular")) return formular;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("formular")) formular = value;
			}
		}
		
		/// <summary>
		/// A denied read returns DBDateTime.AccessDeny rather than the stored date, and a denied
		/// write keeps the previous value.
		/// </summary>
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
