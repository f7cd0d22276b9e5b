/*
 * Holds one cObecnaPoznamka record of eight fields and moves it through a DataSet. ServerLoad
 * reads the first row of LoadDataset's first table. ServerSave fills the row FillEmpty returns and
 * passes the DataSet to SaveDataSet. Unlike the other record types in this document, its
 * properties read and write the fields directly, with no access checks.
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
    public class cObecnaPoznamka : SmallBaseObject {

        #region Fields
        private DBString nadpis;
        private DBString poznamka;
        private DBDateTime datumVytvoreni;
        private DBBool allRead;
        private DBBool allDelete;
        private DBString parentTable;
        private DBGuid cLink_id;
        private DBGuid cUzivatel_id;
        #endregion Fields


        #region Structures -- není definováno
        #endregion Structures
        #region Properties
        /// <summary>
        /// SQLObjectName
        /// </summary>
        public override string SQLObjectName {
            get {
                return "cObecnaPoznamka";
            }
        }

        #endregion Properties

        #region Constructors
        public cObecnaPoznamka(DBGuid sId)
            : base(sId) {
        }

        #endregion Constructors

        #region Methods
        public override void ServerLoad(Guid Guid) {
            System.Data.DataSet ds = LoadDataset(Guid);
            // Rows[0] throws IndexOutOfRangeException on an empty result. Each value is converted
            // with ToString, so a DBNull column becomes an empty string and a boolean column such
            // as allRead becomes "True" or "False" before the DBBool cast.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
			nadpis = (DBString)ds.Tables[0].Rows[0]["nadpis"].ToString();
			poznamka = (DBString)ds.Tables[0].Rows[0]["poznamka"].ToString();
			datumVytvoreni = (DBDateTime)ds.Tables[0].Rows[0]["datumVytvoreni"].ToString();
			allRead = (DBBool)ds.Tables[0].Rows[0]["allRead"].ToString();
			allDelete = (DBBool)ds.Tables[0].Rows[0]["allDelete"].ToString();
			parentTable = (DBString)ds.Tables[0].Rows[0]["parentTable"].ToString();
			cLink_id = (DBGuid)ds.Tables[0].Rows[0]["cLink_id"].ToString();
			cUzivatel_id = (DBGuid)ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();
        }

        public override void ServerSave() {
            System.Data.DataSet ds = FillEmpty();
            // These two columns are made read-only and no field maps to them, so neither
            // ServerLoad nor ServerSave touches them. Any later write to them through this DataSet
            // throws ReadOnlyException.
            ds.Tables[0].Columns["privatni"].ReadOnly = true;
            ds.Tables[0].Columns["uzivatelJmeno"].ReadOnly = true;
            System.Data.DataRow cObecnaPoznamka = ds.Tables[0].Rows[0];
            // Column names match those in ServerLoad one for one. ID is not written into the row.
            cObecnaPoznamka["nadpis"] = nadpis.Value;
			cObecnaPoznamka["poznamka"] = poznamka.Value;
			cObecnaPoznamka["datumVytvoreni"] = datumVytvoreni.Value;
			cObecnaPoznamka["allRead"] = allRead.Value;
			cObecnaPoznamka["allDelete"] = allDelete.Value;
			cObecnaPoznamka["parentTable"] = parentTable.Value;
			cObecnaPoznamka["cLink_id"] = cLink_id.Value;
			cObecnaPoznamka["cUzivatel_id"] = cUzivatel_id.Value;
            base.SaveDataSet(ds);
        }
        #endregion Methods

        #region Properties Read/Write

        /// <summary>
        /// Nadpis
        /// </summary>
        public DBString Nadpis {
            get {
                // With no IsAccessRead or IsAccessWrite checks, every caller sees and can change
                // the raw value, and no AccessDeny sentinel is ever returned.
                return nadpis;
            }
            set {
                nadpis = value;
            }
        }
        /// <summary>
        /// Poznamka
        /// </summary>
        public DBString Poznamka {
            get {
                return poznamka;
            }
            set {
                poznamka = value;
            }
        }
        /// <summary>
        /// DatumVytvoreni
        /// </summary>
        public DBDateTime DatumVytvoreni {
            get {
                return datumVytvoreni;
            }
            set {
                datumVytvoreni = value;
            }
        }
        /// <summary>
        /// AllRead
        /// </summary>
        public DBBool AllRead {
            get {
                return allRead;
            }
            set {
                allRead = value;
            }
        }
        /// <summary>
        /// AllDelete
        /// </summary>
        public DBBool AllDelete {
            get {
                return allDelete;
            }
            set {
                allDelete = value;
            }
        }
        /// <summary>
        /// ParentTable
        /// </summary>
        public DBString ParentTable {
            get {
                return parentTable;
            }
            set {
                parentTable = value;
            }
        }
        /// <summary>
        /// CLink_id
        /// </summary>
        public DBGuid CLink_id {
            get {
                return cLink_id;
            }
            set {
                cLink_id = value;
            }
        }
        /// <summary>
        /// CUzivatel_id
        /// </summary>
        public DBGuid CUzivatel_id {
            get {
                return cUzivatel_id;
            }
            set {
                cUzivatel_id = value;
            }
        }
        #endregion Properties Read/Write
    }
}
