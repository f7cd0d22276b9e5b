/*
 * Holds one cOkres record of six fields and moves it through a DataSet. ServerLoad copies the
 * first row of LoadDataset's first table into the fields. ServerSave writes the fields into
 * FillEmpty's row and passes the DataSet to SaveDataSet. Every property checks IsAccessRead or
 * IsAccessWrite under its column name. A denied read returns the type's AccessDeny value, and a
 * denied write is ignored.
 */
namespace CYVETO.MileRio {

    using System;
    #region Shortcuts
    using Guid = System.String;
    using DDouble = System.Nullable<double>;
    #endregion Shortcuts

    #region ENUM

    #endregion ENUM

    #region DELEGATE

    #endregion DELEGATE

    [Serializable]
    public class cOkres : SmallBaseObject {

        #region Fields
        private DBString nazev;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBGuid idKraj;
        private DBBool deleted;
        private DBString kod;
        #endregion Fields


        #region Structures -- není definováno
        #endregion Structures
        #region Properties
        /// <summary>
        /// SQLObjectName
        /// </summary>
        public override string SQLObjectName {
            get {
                return "cOkres";
            }
        }

        #endregion Properties

        #region Constructors
        public cOkres(DBGuid sId)
            : base(sId) {
        }

        #endregion Constructors

        #region Methods
        public override void ServerLoad(Guid Guid) {
            System.Data.DataSet ds = LoadDataset(Guid);
            // Expects at least one row, since Rows[0] throws IndexOutOfRangeException otherwise.
            // Values pass through ToString, so DBNull columns become empty strings before the
            // casts.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
			nazev = (DBString)ds.Tables[0].Rows[0]["nazev"].ToString();
			platnostOd = (DBDateTime)ds.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = (DBDateTime)ds.Tables[0].Rows[0]["platnostDo"].ToString();
			idKraj = (DBGuid)ds.Tables[0].Rows[0]["idKraj"].ToString();
			// The deleted flag is loaded like any other column; nothing in this class filters
			// records by it.
			deleted = (DBBool)ds.Tables[0].Rows[0]["deleted"].ToString();
			kod = (DBString)ds.Tables[0].Rows[0]["kod"].ToString();
        }

        public override void ServerSave() {
            System.Data.DataSet ds = FillEmpty();
            System.Data.DataRow cOkres = ds.Tables[0].Rows[0];
            // Writes the same six column names that ServerLoad reads. ID is not written, and
            // deleted is saved as whatever Value its wrapper holds.
            cOkres["nazev"] = nazev.Value;
			cOkres["platnostOd"] = platnostOd.Value;
			cOkres["platnostDo"] = platnostDo.Value;
			cOkres["idKraj"] = idKraj.Value;
			cOkres["deleted"] = deleted.Value;
			cOkres["kod"] = kod.Value;
            base.SaveDataSet(ds);
        }
        #endregion Methods

        #region Properties Read/Write

        /// <summary>
        /// Nazev
        /// </summary>
        public DBString Nazev {
            get {
                if (IsAccessRead("nazev")) return nazev; else return DBString.AccessDeny;
            }
            set {
                if (IsAccessWrite("nazev")) nazev = value;
            }
        }
        /// <summary>
        /// PlatnostOd
        /// </summary>
        public DBDateTime PlatnostOd {
            get {
                if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
            }
            set {
                if (IsAccessWrite("platnostOd")) platnostOd = value;
            }
        }
        /// <summary>
        /// PlatnostDo
        /// </summary>
        public DBDateTime PlatnostDo {
            get {
                if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
            }
            set {
                if (IsAccessWrite("platnostDo")) platnostDo = value;
            }
        }
        /// <summary>
        /// IdKraj
        /// </summary>
        public DBGuid IdKraj {
            get {
                if (IsAccessRead("idKraj")) return idKraj; else return DBGuid.AccessDeny;
            }
            set {
                if (IsAccessWrite("idKraj")) idKraj = value;
            }
        }
        /// <summary>
        /// Deleted
        /// </summary>
        public DBBool Deleted {
            get {
                // A denied read returns DBBool.AccessDeny, so the caller gets the sentinel in
                // place of the stored flag.
                if (IsAccessRead("deleted")) return deleted; else return DBBool.AccessDeny;
            }
            set {
                // Without write permission the assignment is dropped silently, with no exception,
                // and the stored flag stays as it was.
                if (IsAccessWrite("deleted")) deleted = value;
            }
        }
        /// <summary>
        /// Kod
        /// </summary>
        public DBString Kod {
            get {
                if (IsAccessRead("kod")) return kod; else return DBString.AccessDeny;
            }
            set {
                if (IsAccessWrite("kod")) kod = value;
            }
        }
        #endregion Properties Read/Write
    }
}
