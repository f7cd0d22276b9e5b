/*
 * Holds one saved selection row for the cSyntetikaVyberObj SQL object: a number, a user id and a
 * report name. ServerLoad copies the first row of the loaded data set into the fields, and
 * ServerSave writes them into the row that FillEmpty supplies. Each property checks access per
 * field: a denied read returns AccessDeny, and a denied write is dropped without error.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
    [Serializable]
    public class cSyntetikaVyber : SmallBaseObject
    {
        private DBString cislo;
        private DBGuid cUzivatel_id;
        private DBString sestava;
        public cSyntetikaVyber(DBGuid sId)
            : base(sId)
        {
        }
        public override string SQLObjectName
        {
            get { return "cSyntetikaVyberObj"; }
        }
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Only row 0 is read, so the load assumes the data set holds at least one row for the
            // given id.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            cislo = (DBString)ds.Tables[0].Rows[0]["cislo"].ToString();
            cUzivatel_id = (DBGuid)ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();
            sestava = (DBString)ds.Tables[0].Rows[0]["sestava"].ToString();
        }
        public override void ServerSave()
        {
            // Row 0 of FillEmpty's table is used directly, with no row added, so FillEmpty must
            // supply it.
            DataSet ds = FillEmpty();
            DataRow r = ds.Tables[0].Rows[0];
            r["cislo"] = cislo.Value;
            r["cUzivatel_id"] = cUzivatel_id.Value;
            r["sestava"] = sestava.Value;
            SaveDataSet(ds);
        }

        public DBString Cislo
        {
            get { if (IsAccessRead("cislo")) return cislo; return DBString.AccessDeny; }
            set { if (IsAccessWrite("cislo")) cislo = value; }
        }
        public DBGuid CUzivatel_id
        {
            get { if (IsAccessRead("cUzivatel_id")) return cUzivatel_id; return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cUzivatel_id")) cUzivatel_id = value; }
        }
        public DBString Sestava
        {
            get { if (IsAccessRead("sestava")) return sestava; return DBString.AccessDeny; }
            set { if (IsAccessWrite("sestava")) sestava = value; }
        }

    }
}
