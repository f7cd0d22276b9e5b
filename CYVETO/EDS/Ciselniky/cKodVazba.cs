/*
 * Holds one link between a kodyRa_ID GUID and a form_ID GUID, with a validity range from
 * platnostOd to platnostDo, in the _KodyVazba data-store object. ServerLoad fills the fields from
 * the first row returned for a GUID. ServerSave writes them into the FillEmpty row, saves it and
 * then calls cIsprofinMain.ZmenVerziCiselniku_Limitky. Each property checks per-column access: a
 * denied read returns an AccessDeny value and a denied write is ignored.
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
    public class cKodVazba: cIsprofinCommunication
    {
        #region Fields

        private DBGuid kodyRa_ID;
        private DBGuid form_ID;

        /// <summary>
        /// Start and end of validity. Both are copied to and from the store without any check that
        /// platnostOd comes before platnostDo.
        /// </summary>
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodVazba(DBGuid sId)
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
                return "_KodyVazba";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Only the first row of the first table is read. Every column goes through ToString()
            // before it reaches a typed field, so a null column arrives as an empty string because
            // DBNull.ToString() returns one.
            DataSet ds = this.LoadDataset(Guid);

            this.kodyRa_ID = ds.Tables[0].Rows[0]["kodyRa_ID"].ToString();
            this.form_ID = ds.Tables[0].Rows[0]["form_ID"].ToString();
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            this.platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            
        }


        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {

            // No transaction and no validation here; the row is built from the fields exactly as
            // they stand.
            DataSet ds = this.FillEmpty();

            DataRow dr = ds.Tables[0].Rows[0];
            dr["kodyRa_ID"] = kodyRa_ID.Value;
            dr["form_ID"] = form_ID.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            this.SaveDataSet(ds);

            // Called only after SaveDataSet returns. If the save throws, this call is skipped.
            cIsprofinMain.ZmenVerziCiselniku_Limitky();
        }

        #endregion

        #region Properties

        /// <summary>
        /// GUID kódu RA
        /// </summary>
        public DBGuid KodyRa_ID
        {
            get
            {
                if (IsAccessRead("kodyRa_ID"))
                {
                    return this.kodyRa_ID;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                // A write without access is dropped without an error, leaving the previous GUID
                // for ServerSave.
                if (IsAccessWrite("kodyRa_ID"))
                {
                    kodyRa_ID = value;
                }
            }
        }
        /// <summary>
        /// GUID formuláře
        /// </summary>
        public DBGuid Form_ID
        {
            get
            {
                if (IsAccessRead("form_ID"))
                {
                    return this.form_ID;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("form_ID"))
                {
                    form_ID = value;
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
                // The same silent drop applies to both validity dates.
                if (IsAccessWrite("platnostOd"))
                {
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
