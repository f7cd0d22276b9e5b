/*
 * Holds one stored record with an SQL text, a parameter string and a GUID reference as a
 * server-side object. ServerLoad fills the three fields and ID from the first row of the first
 * table that LoadDataset returns. ServerSave copies the three values into the row FillEmpty
 * supplies and passes that dataset to SaveDataSet. Each property goes through the base class's
 * read or write check for its column.
 */
using System.Data;
using CYVETO.MileRio;


namespace CYVETO.AvisME.GeneratorSestav
{
    public class cGSDotazCasovani : SmallBaseObject
    {
        private DBGuid cGSDotaz_id;
        private DBString parametry;
        private DBString sQLText;

        public cGSDotazCasovani(DBGuid sId)
            : base(sId)
        {
        }


        public override string SQLObjectName
        {
            get { return "cGSDotazCasovani"; }
        }

        /// <summary>
        /// Only Rows[0] of Tables[0] is read, so an empty result makes the Rows[0] indexer throw
        /// before any field is assigned.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            sQLText = ds.Tables[0].Rows[0]["SQLText"].ToString();
            parametry = ds.Tables[0].Rows[0]["parametry"].ToString();
            cGSDotaz_id = ds.Tables[0].Rows[0]["cGSDotaz_id"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];
            dr["SQLText"] = sQLText.Value;
            dr["parametry"] = parametry.Value;
            dr["cGSDotaz_id"] = cGSDotaz_id.Value;
            SaveDataSet(ds);
        }

        #region Properties

        public DBGuid CGSDotaz_id
        {
            // A refused read returns the AccessDeny marker cast to DBGuid rather than the stored
            // value, so callers get the marker and no exception.
            get
            {
                if (IsAccessRead("cGSDotaz_id")) return cGSDotaz_id;
                else return (DBGuid)DBString.AccessDeny;
            }
            // A refused write is dropped silently: no exception is raised, the field keeps its old
            // value, and ServerSave later stores that old value.
            set
            {
                if (IsAccessWrite("cGSDotaz_id")) cGSDotaz_id = value;
            }
        }

        public DBString Parametry
        {
            get
            {
                if (IsAccessRead("parametry")) return parametry;
                else return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("parametry")) parametry = value;
            }
        }

        public DBString SQLText
        {
            get
            {
                if (IsAccessRead("sQLText")) return sQLText;
                else return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("sQLText")) sQLText = value;
            }
        }
        #endregion

    }
}
