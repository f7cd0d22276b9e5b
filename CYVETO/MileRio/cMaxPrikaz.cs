/*
 * Holds one cMaxPrikaz record of five fields and moves it through a DataSet. ServerLoad copies the
 * first row of LoadDataset's first table into the fields. ServerSave writes the fields into the
 * row FillEmpty supplies, then hands the DataSet to SaveDataSet. The prikaz field is stored under
 * the column "zkracenyP", and its property uses that same name as access key. The properties
 * filter reads and writes through IsAccessRead and IsAccessWrite.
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
    public class cMaxPrikaz : SmallBaseObject {

        #region Fields
        private DBString login;
        private DBDecimal delkaTransakce;
        private DBString prikaz;
        private DBDecimal delkaPrikazu;
        private DBDateTime casZapisu;
        #endregion Fields


        #region Structures -- není definováno
        #endregion Structures
        #region Properties
        /// <summary>
        /// SQLObjectName
        /// </summary>
        public override string SQLObjectName {
            get {
                return "cMaxPrikaz";
            }
        }

        #endregion Properties

        #region Constructors
        public cMaxPrikaz(DBGuid sId)
            : base(sId) {
        }

        #endregion Constructors

        #region Methods
        public override void ServerLoad(Guid Guid) {
            System.Data.DataSet ds = LoadDataset(Guid);
            // Only the first row is read, and an empty table makes Rows[0] throw
            // IndexOutOfRangeException. Each value goes through ToString, so a DBNull column
            // becomes an empty string before the cast.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
			login = (DBString)ds.Tables[0].Rows[0]["login"].ToString();
			delkaTransakce = (DBDecimal)ds.Tables[0].Rows[0]["delkaTransakce"].ToString();
			prikaz = (DBString)ds.Tables[0].Rows[0]["zkracenyP"].ToString();
			delkaPrikazu = (DBDecimal)ds.Tables[0].Rows[0]["delkaPrikazu"].ToString();
			casZapisu = (DBDateTime)ds.Tables[0].Rows[0]["casZapisu"].ToString();
        }

        public override void ServerSave() {
            System.Data.DataSet ds = FillEmpty();
            System.Data.DataRow cMaxPrikaz = ds.Tables[0].Rows[0];
            // Made read-only before any value is set. None of the assignments below touches this
            // column, and any assignment to it through this DataSet would throw ReadOnlyException.
            ds.Tables[0].Columns["idNull"].ReadOnly = true;
            // ID is not copied into the row; only the five fields are.
            cMaxPrikaz["login"] = login.Value;
			cMaxPrikaz["delkaTransakce"] = delkaTransakce.Value;
			cMaxPrikaz["zkracenyP"] = prikaz.Value;
			cMaxPrikaz["delkaPrikazu"] = delkaPrikazu.Value;
			cMaxPrikaz["casZapisu"] = casZapisu.Value;
            base.SaveDataSet(ds);
        }
        #endregion Methods

        #region Properties Read/Write

        /// <summary>
        /// Login
        /// </summary>
        public DBString Login {
            get {
                if (IsAccessRead("login")) return login; else return DBString.AccessDeny;
            }
            set {
                // A write without permission is dropped silently, with no exception, and the field
                // keeps its value.
                if (IsAccessWrite("login")) login = value;
            }
        }
        /// <summary>
        /// DelkaTransakce
        /// </summary>
        public DBDecimal DelkaTransakce {
            get {
                if (IsAccessRead("delkaTransakce")) return delkaTransakce; else return DBDecimal.AccessDeny;
            }
            set {
                if (IsAccessWrite("delkaTransakce")) delkaTransakce = value;
            }
        }
        /// <summary>
        /// Prikaz
        /// </summary>
        public DBString Prikaz {
            get {
                // The access key is the column name "zkracenyP", not the field name, for both read
                // and write.
                if (IsAccessRead("zkracenyP")) return prikaz; else return DBString.AccessDeny;
            }
            set {
                if (IsAccessWrite("zkracenyP")) prikaz = value;
            }
        }
        /// <summary>
        /// DelkaPrikazu
        /// </summary>
        public DBDecimal DelkaPrikazu {
            get {
                if (IsAccessRead("delkaPrikazu")) return delkaPrikazu; else return DBDecimal.AccessDeny;
            }
            set {
                if (IsAccessWrite("delkaPrikazu")) delkaPrikazu = value;
            }
        }
        /// <summary>
        /// CasZapisu
        /// </summary>
        public DBDateTime CasZapisu {
            get {
                if (IsAccessRead("casZapisu")) return casZapisu; else return DBDateTime.AccessDeny;
            }
            set {
                if (IsAccessWrite("casZapisu")) casZapisu = value;
            }
        }
        #endregion Properties Read/Write
    }
}
