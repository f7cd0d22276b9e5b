/*
 * Maps one row of the cUcObdobi table to typed fields and back. ServerLoad fills the fields from
 * the first row of the dataset that LoadDataset returns for a key. ServerSave copies them into the
 * single row that FillEmpty provides and hands it to SaveDataSet. The public properties sit
 * between callers and the fields and check per-column read and write rights on every access.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.MileRio.Attribute;



namespace CYVETO.AvisME.PodvojneUcetnictvi
{
    [Serializable]
    public class cUcObdobi : SmallHistoricObject
    {
        private DBString obdobi;
        private DBString stav;
        private DBDateTime uzavreno;
        private DBBool vracenaMesicniUzaverka;
		private DBGuid cUzivatel_id;

		public cUcObdobi(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUcObdobi"; }
        }

        /// <summary>
        /// Reads only row 0 and indexes it directly, so a key with no matching row fails here with
        /// an exception rather than leaving the fields empty. Each column is first turned into a
        /// string and then cast to its DB wrapper type.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = base.LoadDataset(Guid);
            base.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.obdobi = (DBString)ds.Tables[0].Rows[0]["obdobi"].ToString();
            this.stav = (DBString)ds.Tables[0].Rows[0]["stav"].ToString();
            this.uzavreno = (DBDateTime)ds.Tables[0].Rows[0]["uzavreno"].ToString();
            this.vracenaMesicniUzaverka = (DBBool)ds.Tables[0].Rows[0]["vracenaMesicniUzaverka"].ToString();
            this.cUzivatel_id = (DBGuid)ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();
        }

        public override void ServerSave()
        {
            // The id is not written here; only the data columns of the row from FillEmpty are
            // filled before SaveDataSet stores it.
            DataSet ds = FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];
            dr["obdobi"] = this.obdobi.Value;
            dr["stav"] = this.stav.Value;
            dr["uzavreno"] = this.uzavreno.Value;
            dr["vracenaMesicniUzaverka"] = this.vracenaMesicniUzaverka.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            SaveDataSet(ds);
        }

        public DBString Obdobi
        {
            // A caller without read right gets the AccessDeny value instead of the field. A setter
            // without write right is ignored without any error, so an assignment can silently have
            // no effect. Every property below follows the same pattern.
            get { if (IsAccessRead("obdobi")) return obdobi; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("obdobi")) obdobi = value; }
        }

        public DBString Stav
        {
            get { if (IsAccessRead("stav")) return stav; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("stav")) stav = value; }
        }

        public DBDateTime Uzavreno
        {
            get { if (IsAccessRead("uzavreno")) return uzavreno; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("uzavreno")) uzavreno = value; }
        }

        public DBBool VracenaMesicniUzaverka
        {
            get { if (IsAccessRead("vracenaMesicniUzaverka")) return vracenaMesicniUzaverka; else return DBBool.AccessDeny; }
            set { if (IsAccessWrite("vracenaMesicniUzaverka")) vracenaMesicniUzaverka = value; }
        }

        public DBGuid CUzivatel_id
        {
            get { if (IsAccessRead("cUzivatel_id")) return cUzivatel_id; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cUzivatel_id")) cUzivatel_id = value; }
        }
    }
}
