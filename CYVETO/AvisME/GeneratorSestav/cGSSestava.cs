/*
 * Holds one report record with a name, a description, a group GUID and a path as a server-side
 * object, stored under the name SQLObjectName returns. ServerLoad takes the four values and ID
 * from the first row of the first table in the LoadDataset result. ServerSave writes the four
 * values into the row FillEmpty returns and hands that dataset to SaveDataSet. Each property
 * checks IsAccessRead or IsAccessWrite with its column name; a refused read returns the AccessDeny
 * marker and a refused write is ignored.
 */
using System;
using System.Data;
using CYVETO.MileRio;


namespace CYVETO.AvisME.GeneratorSestav
{
    [Serializable]
    public class cGSSestava : SmallBaseObject
    {

        private DBString nazev;
        private DBString popis;
        private DBGuid cGSSkupina_id;
        private DBString path;

        public cGSSestava(DBGuid sId)
            : base(sId)
        {
        }


        public override string SQLObjectName
        {
            get
            {
                return "cGSSestava";
            }
        }

        /// <summary>
        /// Each column is turned into a string and then converted to the field's DB type by
        /// assignment. A database NULL reaches the conversion as an empty string, because
        /// DBNull.ToString returns one. An empty result table makes the Rows[0] indexer throw.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = base.LoadDataset(Guid);
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.nazev = ds.Tables[0].Rows[0]["nazev"].ToString();
            this.popis = ds.Tables[0].Rows[0]["popis"].ToString();
            this.cGSSkupina_id = ds.Tables[0].Rows[0]["cGSSkupina_id"].ToString();
            this.path = ds.Tables[0].Rows[0]["path"].ToString();
        }

        /// <summary>
        /// Only the four data columns are assigned here; ID is not written in this method. The
        /// dataset is handed to SaveDataSet only after all four columns are set.
        /// </summary>
        public override void ServerSave()
        {
            DataSet ds = FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];
            dr["nazev"] = this.nazev.Value;
            dr["popis"] = this.popis.Value;
            dr["cGSSkupina_id"] = this.cGSSkupina_id.Value;
            dr["path"] = this.path.Value;

            base.SaveDataSet(ds);
        }

        #region Properties

        public DBString Nazev
        {
            get
            {
                if (IsAccessRead("nazev")) return this.nazev;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            // When the write check fails, the setter returns without signalling the caller and
            // leaves the field unchanged, so a following ServerSave stores the earlier value.
            set
            {
                if (IsAccessWrite("nazev")) this.nazev = value;
            }
        }
        public DBString Popis
        {
            get
            {
                if (IsAccessRead("popis")) return this.popis;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("popis")) this.popis = value;
            }
        }

        /// <summary>
        /// The refused-read branch here returns DBGuid.AccessDeny, while the three string
        /// properties return DBString.AccessDeny, so the marker's type matches each property's
        /// type.
        /// </summary>
        public DBGuid CGSSkupina_id
        {
            get
            {
                if (IsAccessRead("cGSSkupina_id")) return this.cGSSkupina_id;
                else return (MileRio.DBGuid)MileRio.DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("cGSSkupina_id")) this.cGSSkupina_id = value;
            }
        }

        public DBString Path
        {
            get
            {
                if (IsAccessRead("path")) return this.path;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("path")) this.path = value;
            }
        }

        #endregion

    }
}
