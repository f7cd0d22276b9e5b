/*
 * Maps one row of a code list, holding a code, a description and a validity range (platnostOd,
 * platnostDo), onto an access-checked object. ServerLoad fills the private fields from the first
 * row of the dataset returned for a Guid. ServerSave copies the fields into the dataset from
 * FillEmpty and hands it to SaveDataSet. The properties sit between callers and the fields: reads
 * go through IsAccessRead and writes through IsAccessWrite, each keyed by the column name.
 */
using System;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.Sys.Data;
using System.Data;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodFinancovani : cIsprofinCommunication
	{
        #region private
        private DBString kod_financovani;
        private DBString popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion
        #region constructor
        /// <summary>
        /// The constructor only passes the id to the base class; the fields keep their defaults
        /// until ServerLoad or the setters assign them.
        /// </summary>
        public cKodFinancovani (DBGuid sId):base(sId)
        {
            
        }
        #endregion

        public override string SQLObjectName
        {
            get { return "_kodyFinancovani"; }
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            // Each cell is turned into a string before assignment, so a DBNull cell arrives as an
            // empty string, and the field types convert from string implicitly.
            kod_financovani = ds.Tables[0].Rows[0]["kod_financovani"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            
            
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            ds.Tables[0].Rows[0]["kod_financovani"] = kod_financovani.Value;
            ds.Tables[0].Rows[0]["popis"] = popis.Value;
            ds.Tables[0].Rows[0]["platnostOd"] = platnostOd.Value;
            ds.Tables[0].Rows[0]["platnostDo"] = platnostDo.Value;
            
            
            
            this.SaveDataSet(ds);
        }

        #region properity

        public DBString Kod_financovani
		{
			get
			{
                // A denied read returns the DBString.AccessDeny value instead of throwing, so
                // callers must tell it apart from real data.
                if (this.IsAccessRead("kod_financovani")) return kod_financovani; else return DBString.AccessDeny;
			}
			set
			{
                if (this.IsAccessWrite("kod_financovani")) kod_financovani = value;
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
