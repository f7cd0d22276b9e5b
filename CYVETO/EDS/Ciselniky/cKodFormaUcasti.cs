/*
 * Carries one code-list entry, with a code, a short and a full description and a validity range,
 * between the object and its database row. ServerLoad pulls six columns, id included, out of the
 * first row of the loaded dataset. ServerSave writes the five data columns into the row FillEmpty
 * provides and passes the dataset to SaveDataSet. Every property guards its field with
 * IsAccessRead or IsAccessWrite using the column name, so each name appears in load, save and
 * property, and the three are kept identical.
 */
using System;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.Sys.Data;
using System.Data;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodFormaUcasti : cIsprofinCommunication
	{
        #region private
        private DBString kod_formaUcasti;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion
        #region constructor
        /// <summary>
        /// Fields keep their defaults until ServerLoad runs or the setters assign them.
        /// </summary>
        public cKodFormaUcasti (DBGuid sId):base(sId)
        {
            
        }
        #endregion

        public override string SQLObjectName
        {
            // The lowercase _kody prefix here differs from some sibling classes such as _KodyFp;
            // copy the exact string when adding a class.
            get { return "_kodyFormaUcasti"; }
        }

        /// <summary>
        /// Reads the first row only, so a missing record throws. The plny_popis column is read
        /// together with the other fields.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            kod_formaUcasti = ds.Tables[0].Rows[0]["kod_formaUcasti"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            plny_popis = ds.Tables[0].Rows[0]["plny_popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            // The date cells pass through DateTime's culture-dependent ToString before the string
            // converts to DBDateTime, so the loaded text and the DBDateTime conversion have to
            // agree on format.
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            
            
        }

        /// <summary>
        /// plny_popis is written as well. Changes made through Plny_popis are stored by this
        /// method.
        /// </summary>
        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            // Each field's Value goes into the column of the same name; id is not set here.
            ds.Tables[0].Rows[0]["kod_formaUcasti"] = kod_formaUcasti.Value;
            ds.Tables[0].Rows[0]["popis"] = popis.Value;
            ds.Tables[0].Rows[0]["plny_popis"] = plny_popis.Value;
            ds.Tables[0].Rows[0]["platnostOd"] = platnostOd.Value;
            ds.Tables[0].Rows[0]["platnostDo"] = platnostDo.Value;
            
            
            
            this.SaveDataSet(ds);
        }

        #region properity

        public DBString Kod_formaUcasti
		{
			get
			{
                // Reads denied by IsAccessRead yield DBString.AccessDeny, a value and not an
                // exception.
                if (this.IsAccessRead("kod_formaUcasti")) return kod_formaUcasti; else return DBString.AccessDeny;
			}
			set
			{
                if (this.IsAccessWrite("kod_formaUcasti")) kod_formaUcasti = value;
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

        /// <summary>
        /// This property is access-checked like the others, and ServerLoad and ServerSave include
        /// it.
        /// </summary>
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
