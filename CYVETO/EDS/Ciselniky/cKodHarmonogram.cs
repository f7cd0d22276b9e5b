/*
 * Keeps one code-list entry, with a code, a description, a Guid-typed kodyOrgZarazeni_id, two
 * boolean flags and a validity range, and moves it between private fields and a database row.
 * ServerLoad reads eight columns from the first row of the dataset for a Guid. ServerSave fills
 * seven of them in the row from FillEmpty, marks the zpracovatel column read-only and then calls
 * SaveDataSet. Properties gate each field with IsAccessRead or IsAccessWrite, using the column
 * name.
 */
using System;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.Sys.Data;
using System.Data;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodHarmonogram : cIsprofinCommunication
	{
        #region private
        private DBString kod_harmonogram;
        private DBString popis;
        private DBGuid kodyOrgZarazeni_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        /// <summary>
        /// The flags start as DBBool.False, so a new entry saved without setting them writes the
        /// Value of DBBool.False; ServerLoad overwrites both.
        /// </summary>
        private DBBool aplikace = DBBool.False;
        private DBBool opakovatelnost = DBBool.False;
        #endregion
        #region constructor
        public cKodHarmonogram (DBGuid sId):base(sId)
        {
            
        }
        #endregion

        public override string SQLObjectName
        {
            get { return "_kodyHarmonogram"; }
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            kod_harmonogram = ds.Tables[0].Rows[0]["kod_harmonogram"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            // The Guid cell goes through ToString and then converts to DBGuid; a DBNull cell
            // reaches that conversion as an empty string.
            kodyOrgZarazeni_id = ds.Tables[0].Rows[0]["kodyOrgZarazeni_id"].ToString();
            // If the column is boolean, ToString yields text such as True or False, and that text
            // is what converts to DBBool.
            aplikace = ds.Tables[0].Rows[0]["aplikace"].ToString();
            opakovatelnost = ds.Tables[0].Rows[0]["opakovatelnost"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();

            
            
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            ds.Tables[0].Rows[0]["kod_harmonogram"] = kod_harmonogram.Value;
            ds.Tables[0].Rows[0]["popis"] = popis.Value;
            ds.Tables[0].Rows[0]["kodyOrgZarazeni_id"] = kodyOrgZarazeni_id.Value;
            ds.Tables[0].Rows[0]["aplikace"] = aplikace.Value;
            ds.Tables[0].Rows[0]["opakovatelnost"] = opakovatelnost.Value;
            ds.Tables[0].Rows[0]["platnostOd"] = platnostOd.Value;
            ds.Tables[0].Rows[0]["platnostDo"] = platnostDo.Value;
            // zpracovatel is not assigned by this method. Setting its column to read-only after
            // the assignments makes any later write to that column in this DataSet throw, and the
            // line itself throws if FillEmpty's table lacks the column, because the indexer then
            // returns null.
            ds.Tables[0].Columns["zpracovatel"].ReadOnly = true;
            
            // The read-only flag is set before this call, so SaveDataSet receives the table with
            // it already in place.
            this.SaveDataSet(ds);
        }

        #region properity

        public DBString Kod_harmonogram
		{
			get
			{
                if (this.IsAccessRead("kod_harmonogram")) return kod_harmonogram; else return DBString.AccessDeny;
			}
			set
			{
                if (this.IsAccessWrite("kod_harmonogram")) kod_harmonogram = value;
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

        public DBGuid KodyOrgZarazeni_id
        {
            get
            {
                if (this.IsAccessRead("kodyOrgZarazeni_id")) return kodyOrgZarazeni_id; else return DBString.AccessDeny;
            }
            set
            {
                // A denied write keeps the previous Guid, and nothing reports the refusal.
                if (this.IsAccessWrite("kodyOrgZarazeni_id")) kodyOrgZarazeni_id = value;
            }
        }

        public DBBool Aplikace
        {
            get
            {
                if (this.IsAccessRead("aplikace")) return aplikace; else return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("aplikace")) aplikace = value;
            }
        }

        public DBBool Opakovatelnost
        {
            get
            {
                if (this.IsAccessRead("opakovatelnost")) return opakovatelnost; else return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("opakovatelnost")) opakovatelnost = value;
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
