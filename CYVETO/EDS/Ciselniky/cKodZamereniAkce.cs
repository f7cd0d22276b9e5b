/*
 * Stores one kod_zamereni code with a description and a validity range in the _kodyZamereni
 * data-store object. ServerLoad copies the record ID and the four values from the first row
 * returned for a GUID. ServerSave writes the four values into the row from FillEmpty and passes it
 * to SaveDataSet. The properties check per-column access, returning an AccessDeny value to denied
 * readers and ignoring denied writes.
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
    public class cKodZamereniAkce: cIsprofinCommunication
    {
        #region Fields

        /// <summary>
        /// Code value. ServerSave stores it without any length or uniqueness check.
        /// </summary>
        private DBString kod_zamereni;
        private DBString popis;

        /// <summary>
        /// Validity start and end, copied both ways without checking their order.
        /// </summary>
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodZamereniAkce(DBGuid sId)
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
                // Data-store object used by LoadDataset, FillEmpty and SaveDataSet for this class.
                return "_kodyZamereni";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Only the first row of the first table is read. Each column goes through ToString(),
            // so a null column reaches the field as an empty string.
            DataSet ds = this.LoadDataset(Guid);

            this.kod_zamereni = ds.Tables[0].Rows[0]["kod_zamereni"].ToString();
            this.popis = ds.Tables[0].Rows[0]["popis"].ToString();
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            this.platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            
        }


        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {

            // This method opens no transaction of its own and performs no checks before
            // SaveDataSet.
            DataSet ds = this.FillEmpty();

            DataRow dr = ds.Tables[0].Rows[0];
            dr["kod_zamereni"] = kod_zamereni.Value;
            dr["popis"] = popis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            this.SaveDataSet(ds);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property kod_zamereni
        /// </summary>
        public DBString Kod_zamereni
        {
            get
            {
                if (IsAccessRead("kod_zamereni"))
                {
                    return this.kod_zamereni;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                // Without write access the new code is ignored, and the old one is what ServerSave
                // writes.
                if (IsAccessWrite("kod_zamereni"))
                {
                    kod_zamereni = value;
                }
            }
        }
        /// <summary>
        /// Property Popis
        /// </summary>
        public DBString Popis
        {
            get
            {
                if (IsAccessRead("popis"))
                {
                    return this.popis;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                // Same silent drop for the description.
                if (IsAccessWrite("popis"))
                {
                    popis = value;
                }
            }
        }


        /// <summary>
        /// Property poslední platnosti od
        /// </summary>
        public DBDateTime PlatnostOd
        {
            get
            {
                if (IsAccessRead("platnostOd"))
                {
                    return this.platnostOd;
                }
                else
                {
                    return DBDateTime.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("platnostOd"))
                {
                    // The validity dates follow the same rule: a denied write leaves the earlier
                    // date in place.
                    platnostOd = value;
                }
            }
        }
        /// <summary>
        /// Property poslední platnosti do
        /// </summary>
        public DBDateTime PlatnostDo
        {
            get
            {
                if (IsAccessRead("platnostDo"))
                {
                    return this.platnostDo;
                }
                else
                {
                    return DBDateTime.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                }
            }
        }

        #endregion


    }
}
