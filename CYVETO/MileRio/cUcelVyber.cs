/*
 * Holds one saved selection row for the cUcelVyberObj SQL object: a code, a name, two ids and a
 * report name. ServerLoad copies the first row of the loaded data set into the fields, and
 * ServerSave writes them into the row FillEmpty supplies. cUcelVyberSingl reuses one instance to
 * save many rows in turn. Each property checks access per field, returning AccessDeny on a denied
 * read and dropping a denied write without error.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
    [Serializable]
    public class cUcelVyber : SmallBaseObject
    {
        private DBString kod;
        private DBString nazev;
        private DBGuid cUcel_id;
        private DBGuid cUzivatel_id;
        private DBString sestava;
        public cUcelVyber(DBGuid sId)
            : base(sId)
        {
        }
        public override string SQLObjectName
        {
            get { return "cUcelVyberObj"; }
        }
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Every column goes through ToString before the cast, so a DBNull column becomes an
            // empty string; the load also assumes row 0 exists.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            kod = (DBString)ds.Tables[0].Rows[0]["kod"].ToString();
            nazev = (DBString)ds.Tables[0].Rows[0]["nazev"].ToString();
            cUcel_id = (DBGuid)ds.Tables[0].Rows[0]["cUcel_id"].ToString();
            cUzivatel_id = (DBGuid)ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();
            sestava = (DBString)ds.Tables[0].Rows[0]["sestava"].ToString();
        }
        public override void ServerSave()
        {
            DataSet ds = FillEmpty();
            // Row 0 of FillEmpty's table is used directly, with no row added, so FillEmpty must
            // supply it.
            DataRow r = ds.Tables[0].Rows[0];
            r["kod"] = kod.Value;
            r["nazev"] = nazev.Value;
            r["cUcel_id"] = cUcel_id.Value;
            r["cUzivatel_id"] = cUzivatel_id.Value;
            r["sestava"] = sestava.Value;
            SaveDataSet(ds);
        }

        public DBString Kod
        {
            get { if (IsAccessRead("kod")) return kod; return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod")) kod = value; }
        }
        public DBString Nazev
        {
            get { if (IsAccessRead("nazev")) return nazev; return DBString.AccessDeny; }
            set { if (IsAccessWrite("nazev")) nazev = value; }
        }
        public DBGuid CUcel_id
        {
            get { if (IsAccessRead("cUcel_id")) return cUcel_id; return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cUcel_id")) cUcel_id = value; }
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
