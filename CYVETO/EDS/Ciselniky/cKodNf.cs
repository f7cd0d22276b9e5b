/*
 * Ties a code-list record, made of a code, a short and a full description and a validity range, to
 * its database row. ServerLoad copies the first row of the loaded dataset into the fields.
 * ServerSave copies the fields into the row from FillEmpty and passes the dataset on to
 * SaveDataSet. The properties let callers reach the fields only after IsAccessRead or
 * IsAccessWrite approves the column name.
 */
using System;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.Sys.Data;
using System.Data;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodNf : cIsprofinCommunication
	{
        #region private
        private DBString kod_nf;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion
        #region constructor
        /// <summary>
        /// Only the id reaches the base class here; the fields stay at their defaults until they
        /// are loaded or set.
        /// </summary>
        public cKodNf (DBGuid sId):base(sId)
        {
            
        }
        #endregion

        public override string SQLObjectName
        {
            get { return "_KodyNf"; }
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            // Indexing Rows[0] throws if the table is empty, and ToString turns a DBNull cell into
            // an empty string before the implicit conversion.
            kod_nf = ds.Tables[0].Rows[0]["kod_nf"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            plny_popis = ds.Tables[0].Rows[0]["plny_popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            // Columns are written by name, so each string here must match the one read in
            // ServerLoad for the values to round-trip.
            ds.Tables[0].Rows[0]["kod_nf"] = kod_nf.Value;
            ds.Tables[0].Rows[0]["popis"] = popis.Value;
            ds.Tables[0].Rows[0]["plny_popis"] = plny_popis.Value;
            ds.Tables[0].Rows[0]["platnostOd"] = platnostOd.Value;
            ds.Tables[0].Rows[0]["platnostDo"] = platnostDo.Value;
            
            this.SaveDataSet(ds);
        }

        #region properity

        public DBString Kod_nf
		{
			get
			{
                // Denied reads return DBString.AccessDeny; the check runs on every get, not once
                // per object.
                if (this.IsAccessRead("kod_nf")) return kod_nf; else return DBString.AccessDeny;
			}
			set
			{
                if (this.IsAccessWrite("kod_nf")) kod_nf = value;
			}
		}

        public DBString Popis
        {
            get
            {
                if (this.IsAccessRead("popis")) return popis; else return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("popis")) popis = value;
            }
        }

        public DBString Plny_popis
        {
            get
            {
                if (this.IsAccessRead("plny_popis")) return plny_popis; else return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("plny_popis")) plny_popis = value;
            }
        }

        public DBDateTime PlatnostOd
        {
            get
            {
                if (this.IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("platnostOd")) platnostOd = value;
            }
        }

        public DBDateTime PlatnostDo
        {
            get
            {
                if (this.IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("platnostDo")) platnostDo = value;
            }
        }

        #endregion 
	}
}
