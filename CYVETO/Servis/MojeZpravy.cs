/*
 * Two persistable records share one pattern built on SmallBaseObject: cZpravaInfo holds a message
 * with its text, timestamps and owner, and cZpravaInfoUzivatel links a user to a message with a
 * read time. ServerLoad fetches a DataSet by guid and copies the first row of its first table into
 * typed fields through their string form. ServerSave takes the dataset from FillEmpty, writes the
 * fields into its first row and passes it to SaveDataSet. Every property passes its column name to
 * IsAccessRead or IsAccessWrite before touching the field.
 */
using System;
using System.Data;

namespace CYVETO.Servis
{
	/// <summary>
	/// Summary description for cZpravaInfo.
	/// </summary>
    [Serializable()]
    public class cZpravaInfo : CYVETO.MileRio.SmallBaseObject
    {
        private CYVETO.MileRio.DBString telo;
        /// <summary>
        /// odlogin, odjmeno and odprijmeni are filled by ServerLoad but never copied into the row
        /// by ServerSave, so they are only read from the database.
        /// </summary>
        private CYVETO.MileRio.DBString odlogin;
        private CYVETO.MileRio.DBString odjmeno;
        private CYVETO.MileRio.DBString odprijmeni;
        private CYVETO.MileRio.DBDateTime vytvoreno;
        private CYVETO.MileRio.DBDateTime odeslano;
        private CYVETO.MileRio.DBDateTime platnostdo;
        /// <summary>
        /// The owner id, unlike the sender columns, is both loaded and saved.
        /// </summary>
        private CYVETO.MileRio.DBGuid cUzivatel_id;

        public cZpravaInfo(CYVETO.MileRio.DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Returns cZpravaInfo
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cZpravaInfo"; }
        }

        /// <summary>
        /// Override function to load data from database.
        /// </summary>
        /// <param name="Guid">
        /// String representation of Guid. You can use MileRioGuid generator to create new Guid.
        /// </param>
        public override void ServerLoad(string Guid)
        {
            // load data from database
            System.Data.DataSet mDataset = LoadDataset(Guid);
            // ServerLoad needs the dataset to have at least one table with at least one row; with
            // no row, Rows[0] throws before any field is set.
            ID = mDataset.Tables[0].Rows[0]["id"].ToString();

            telo = mDataset.Tables[0].Rows[0]["telo"].ToString();
            // Each column goes through ToString before assignment, so a database null arrives as
            // an empty string, and what that becomes depends on how the DB types convert from a
            // string.
            vytvoreno = mDataset.Tables[0].Rows[0]["vytvoreno"].ToString();
            odeslano = mDataset.Tables[0].Rows[0]["odeslano"].ToString();
            platnostdo = mDataset.Tables[0].Rows[0]["platnostdo"].ToString();
            cUzivatel_id = mDataset.Tables[0].Rows[0]["cUzivatel_id"].ToString();
            odlogin = mDataset.Tables[0].Rows[0]["odlogin"].ToString();
            odjmeno = mDataset.Tables[0].Rows[0]["odjmeno"].ToString();
            odprijmeni = mDataset.Tables[0].Rows[0]["odprijmeni"].ToString();
        }

        /// <summary>
        /// Override function to save data to database.
        /// </summary>
        public override void ServerSave()
        {
            // The row written below is Rows[0] of the dataset FillEmpty returns, so that row must
            // already exist.
            DataSet mds = this.FillEmpty();

            //nebudeme ukládat!!!
            mds.Tables[0].Columns["odlogin"].ReadOnly = true;
            mds.Tables[0].Columns["odjmeno"].ReadOnly = true;
            mds.Tables[0].Columns["odprijmeni"].ReadOnly = true;

            DataRow actRow;
            actRow = mds.Tables[0].Rows[0];
            // Only these five columns are copied. The sender columns were marked ReadOnly above,
            // and assigning a value to a ReadOnly DataColumn in an existing row throws. ID is not
            // assigned here.
            actRow["telo"] = telo.Value;
            actRow["vytvoreno"] = vytvoreno.Value;
            actRow["odeslano"] = odeslano.Value;
            actRow["platnostdo"] = platnostdo.Value;
            actRow["cUzivatel_id"] = cUzivatel_id.Value;

            // The filled dataset is handed to the base class, which does the saving.
            base.SaveDataSet(mds);
        }

        #region Properties
        public CYVETO.MileRio.DBString Telo
        {
            // A denied read returns DBString.AccessDeny instead of the field. A denied write
            // leaves the field unchanged without any error, so a caller cannot tell a refused set
            // from a successful one.
            get { if (IsAccessRead("telo")) return telo; else return CYVETO.MileRio.DBString.AccessDeny; }
            set { if (IsAccessWrite("telo")) telo = value; }
        }

        public CYVETO.MileRio.DBString Odlogin
        {
            get { if (IsAccessRead("odlogin")) return odlogin; else return CYVETO.MileRio.DBString.AccessDeny; }
            // Setting Odlogin, Odjmeno or Odprijmeni changes only the in-memory value, because
            // ServerSave never copies these three into the row.
            set { if (IsAccessWrite("odlogin")) odlogin = value; }
        }

        public CYVETO.MileRio.DBString Odjmeno
        {
            get { if (IsAccessRead("odjmeno")) return odjmeno; else return CYVETO.MileRio.DBString.AccessDeny; }
            set { if (IsAccessWrite("odjmeno")) odjmeno = value; }
        }

        public CYVETO.MileRio.DBString Odprijmeni
        {
            get { if (IsAccessRead("odprijmeni")) return odprijmeni; else return CYVETO.MileRio.DBString.AccessDeny; }
            set { if (IsAccessWrite("odprijmeni")) odprijmeni = value; }
        }

        public CYVETO.MileRio.DBDateTime Vytvoreno
        {
            // The date properties follow the same gate but return DBDateTime.AccessDeny when
            // reading is refused.
            get { if (IsAccessRead("vytvoreno")) return vytvoreno; else return CYVETO.MileRio.DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("vytvoreno")) vytvoreno = value; }
        }

        public CYVETO.MileRio.DBDateTime Odeslano
        {
            get { if (IsAccessRead("odeslano")) return odeslano; else return CYVETO.MileRio.DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("odeslano")) odeslano = value; }
        }

        public CYVETO.MileRio.DBDateTime Platnostdo
        {
            get { if (IsAccessRead("platnostdo")) return platnostdo; else return CYVETO.MileRio.DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostdo")) platnostdo = value; }
        }

        public CYVETO.MileRio.DBGuid CUzivatel_id
        {
            // The access check here is keyed by the column name "cUzivatel_id", the same name used
            // when loading and saving.
            get { if (IsAccessRead("cUzivatel_id")) return cUzivatel_id; else return CYVETO.MileRio.DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cUzivatel_id")) cUzivatel_id = value; }
        }
        #endregion
    }

    /// <summary>
	/// Summary description for cZpravaInfoUzivatel.
	/// </summary>
    [Serializable()]
    public class cZpravaInfoUzivatel : CYVETO.MileRio.SmallBaseObject
    {
        /// <summary>
        /// One record per user and message: the user id, the message id, and precteno, which holds
        /// when the message was read.
        /// </summary>
        private CYVETO.MileRio.DBGuid cUzivatel_id;
        private CYVETO.MileRio.DBGuid cZpravaInfo_id;
        private CYVETO.MileRio.DBDateTime precteno;

        public cZpravaInfoUzivatel(CYVETO.MileRio.DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Returns cZpravaInfoUzivatel
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cZpravaInfoUzivatel"; }
        }

        /// <summary>
        /// Override function to load data from database.
        /// </summary>
        /// <param name="Guid">
        /// String representation of Guid. You can use MileRioGuid generator to create new Guid.
        /// </param>
        public override void ServerLoad(string Guid)
        {
            // load data from database
            System.Data.DataSet mDataset = LoadDataset(Guid);
            ID = mDataset.Tables[0].Rows[0]["id"].ToString();

            // Same first-row precondition and ToString conversion as cZpravaInfo.ServerLoad.
            cUzivatel_id = mDataset.Tables[0].Rows[0]["cUzivatel_id"].ToString();
            cZpravaInfo_id = mDataset.Tables[0].Rows[0]["cZpravaInfo_id"].ToString();
            precteno = mDataset.Tables[0].Rows[0]["precteno"].ToString();
        }

        /// <summary>
        /// Override function to save data to database.
        /// </summary>
        public override void ServerSave()
        {
            DataSet mds = this.FillEmpty();

            DataRow actRow;
            actRow = mds.Tables[0].Rows[0];
            actRow["cUzivatel_id"] = this.cUzivatel_id.Value;
            actRow["cZpravaInfo_id"] = this.cZpravaInfo_id.Value;
            // All three fields are saved. Unlike cZpravaInfo, no column is made read-only first.
            actRow["precteno"] = this.precteno.Value;

            base.SaveDataSet(mds);
        }

        #region Properties
        public CYVETO.MileRio.DBGuid CUzivatel_id
        {
            get { if (IsAccessRead("cUzivatel_id")) return cUzivatel_id; else return CYVETO.MileRio.DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cUzivatel_id")) cUzivatel_id = value; }
        }

        public CYVETO.MileRio.DBGuid CZpravaInfo_id
        {
            // A denied read returns DBGuid.AccessDeny. A denied write is silently ignored.
            get { if (IsAccessRead("cZpravaInfo_id")) return cZpravaInfo_id; else return CYVETO.MileRio.DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cZpravaInfo_id")) cZpravaInfo_id = value; }
        }

        public CYVETO.MileRio.DBDateTime Precteno
        {
            // A denied read returns DBDateTime.AccessDeny. A denied write keeps the previous read
            // time.
            get { if (IsAccessRead("precteno")) return precteno; else return CYVETO.MileRio.DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("precteno")) precteno = value; }
        }
        #endregion
    }
}
