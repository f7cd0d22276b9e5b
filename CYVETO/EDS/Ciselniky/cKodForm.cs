/*
 * Holds a two-column code list entry, form and nazev, with no validity dates. It loads the entry
 * from the first row of the dataset for a Guid and saves it through a freshly filled empty
 * dataset. Properties check IsAccessRead or IsAccessWrite against the column name before touching
 * a field.
 */
using System;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.Sys.Data;
using System.Data;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodForm : cIsprofinCommunication
	{
        #region private
        private DBString form;
        private DBString nazev;
        #endregion
        #region constructor
        public cKodForm (DBGuid sId):base(sId)
        {
            
        }
        #endregion

        public override string SQLObjectName
        {
            get { return "_KodyForm"; }
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            form = ds.Tables[0].Rows[0]["form"].ToString();
            nazev = ds.Tables[0].Rows[0]["nazev"].ToString();
            // The id read here sets the inherited ID; ServerSave writes only form and nazev.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            ds.Tables[0].Rows[0]["form"] = form.Value;
            ds.Tables[0].Rows[0]["nazev"] = nazev.Value;
            this.SaveDataSet(ds);
        }

        #region properity

        public DBString Form
		{
			get
			{
                if (this.IsAccessRead("form")) return form; else return DBString.AccessDeny;
			}
			set
			{
                // A denied write is dropped silently, so the old value stays and ServerSave stores
                // it unchanged.
                if (this.IsAccessWrite("form")) form = value;
			}
		}

        public DBString Nazev
        {
            get
            {
                if (this.IsAccessRead("nazev")) return nazev; else return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("nazev")) nazev = value;
            }
        }

        #endregion 
	}
}
