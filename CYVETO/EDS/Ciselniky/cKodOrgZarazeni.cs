/*
 * Mirrors one code-list row holding a code, a description and a validity range, with no
 * full-description column. ServerLoad fills the fields from the first row of the dataset for a
 * Guid. ServerSave writes four columns into the row FillEmpty supplies and hands the dataset to
 * SaveDataSet. Each property checks IsAccessRead or IsAccessWrite with the column name first.
 */
using System;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.Sys.Data;
using System.Data;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodOrgZarazeni : cIsprofinCommunication
	{
        #region private
        private DBString kod_orgZarazeni;
        private DBString popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion
        #region constructor
        /// <summary>
        /// The base constructor receives the id; the fields stay unset until ServerLoad or a setter
        /// runs.
        /// </summary>
        public cKodOrgZarazeni (DBGuid sId):base(sId)
        {
            
        }
        #endregion

        public override string SQLObjectName
        {
            get { return "_kodyOrgZarazeni"; }
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            kod_orgZarazeni = ds.Tables[0].Rows[0]["kod_orgZarazeni"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            // Dates go through ToString on the cell, so a DBNull becomes an empty string before it
            // converts to DBDateTime.
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            // The row comes from FillEmpty, not from the loaded dataset, so any column not written
            // here keeps FillEmpty's value.
            ds.Tables[0].Rows[0]["kod_orgZarazeni"] = kod_orgZarazeni.Value;
            ds.Tables[0].Rows[0]["popis"] = popis.Value;
            ds.Tables[0].Rows[0]["platnostOd"] = platnostOd.Value;
            ds.Tables[0].Rows[0]["platnostDo"] = platnostDo.Value;
            
            
            
            this.SaveDataSet(ds);
        }

        #region properity

        public DBString Kod_orgZarazeni
		{
			get
			{
                if (this.IsAccessRead("kod_orgZarazeni")) return kod_orgZarazeni; else return DBString.AccessDeny;
			}
			set
			{
                if (this.IsAccessWrite("kod_orgZarazeni")) kod_orgZarazeni = value;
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
                // A denied read returns DBDateTime.AccessDeny rather than the stored end date.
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
