/*
 * Stores one link between a user GUID (cUzivatel_id) and a kodyOrgZarazeni_id GUID in the
 * _uzivatelOrgZarazeni data-store object. ServerLoad copies the record ID and both GUIDs from the
 * first row returned for a GUID. ServerSave writes the two GUIDs into the row from FillEmpty and
 * hands it to SaveDataSet, with no extra checks and no transaction of its own. The properties gate
 * each column by read and write access.
 */
using System;
using CYVETO.MileRio;
using System.Data;
using CYVETO.Sys.Data;
using CYVETO.MileRio.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Session a SQL obdoba objektu pro komunikaci s PC
    /// </summary>
    [Serializable()]
    public class cKodUzivatelOrgZarazeni: cIsprofinCommunication
    {
        #region Fields

        private DBGuid kodyOrgZarazeni_id;
        private DBGuid cUzivatel_id;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodUzivatelOrgZarazeni(DBGuid sId)
            : base(sId)
        { 

        }
        /// <summary>
        /// Pojmenování SQL objektu
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_uzivatelOrgZarazeni";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Reads only the first row of the first table. A GUID with no stored row makes Rows[0]
            // throw.
            DataSet ds = this.LoadDataset(Guid);

            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.cUzivatel_id = ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();
            this.kodyOrgZarazeni_id = ds.Tables[0].Rows[0]["kodyOrgZarazeni_id"].ToString();
        }


        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {

            // No transaction is opened and no existing pairing is looked up before SaveDataSet;
            // the two fields are written as they stand.
            DataSet ds = this.FillEmpty();

            DataRow dr = ds.Tables[0].Rows[0];
            dr["kodyOrgZarazeni_id"] = kodyOrgZarazeni_id.Value;
            dr["cUzivatel_id"] = cUzivatel_id.Value;
            this.SaveDataSet(ds);
        }

        #endregion

        #region Properties

        /// <summary>
        /// GUID kódu organizačního zařazení
        /// </summary>
        public DBGuid KodyOrgZarazeni_id
        {
            get
            {
                if (IsAccessRead("kodyOrgZarazeni_id"))
                {
                    return this.kodyOrgZarazeni_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                // A write without access to the column is ignored without an error, and the
                // previous GUID is what ServerSave writes.
                if (IsAccessWrite("kodyOrgZarazeni_id"))
                {
                    kodyOrgZarazeni_id = value;
                }
            }
        }
        /// <summary>
        /// GUID uživatele
        /// </summary>
        public DBGuid CUzivatel_id
        {
            get
            {
                if (IsAccessRead("cUzivatel_id"))
                {
                    return this.cUzivatel_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                // Same silent drop applies here, so a denied caller cannot change which user the
                // link names.
                if (IsAccessWrite("cUzivatel_id"))
                {
                    cUzivatel_id = value;
                }
            }
        }

        #endregion


    }
}
