/*
 * Stores one record of the _kodyRaLimitPrikaz data-store object: three GUIDs (kodyRa_ID,
 * bankaISPROFIN_id and kodRadkuBanky) plus a validity range. ServerLoad takes them from the first
 * row returned for a GUID. ServerSave writes them into the row from FillEmpty, saves it and then
 * calls cIsprofinMain.ZmenVerziCiselniku_Limitky, the same call cKodVazba makes after its save.
 * Each property returns its DBGuid or DBDateTime AccessDeny value to a caller without read access
 * and ignores writes without write access.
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
    public class cKodyRaLimitPrikaz : cIsprofinCommunication
    {
        #region Fields

        private DBGuid kodyRa_ID;
        private DBGuid bankaISPROFIN_id;
        /// <summary>
        /// Typed as DBGuid like the two IDs above, and loaded the same way from the column's string
        /// form.
        /// </summary>
        private DBGuid kodRadkuBanky;

        /// <summary>
        /// Validity start and end, written as they stand with no order check.
        /// </summary>
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodyRaLimitPrikaz(DBGuid sId)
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
                return "_kodyRaLimitPrikaz";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);

            // The first row is cached once and read for every column. A GUID with no stored row
            // makes Rows[0] throw.
            DataRow dr = ds.Tables[0].Rows[0];

            this.kodyRa_ID = dr["kodyRa_ID"].ToString();
            this.bankaISPROFIN_id = dr["bankaISPROFIN_id"].ToString();
            this.ID = dr["id"].ToString();
            this.kodRadkuBanky = dr["kodRadkuBanky"].ToString();
            // A null date column reaches the field as an empty string, because DBNull.ToString()
            // returns one.
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();

        }

        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {

            // No validation and no transaction of its own; the fields are written as they stand.
            DataSet ds = this.FillEmpty();

            DataRow dr = ds.Tables[0].Rows[0];
            dr["kodyRa_ID"] = kodyRa_ID.Value;
            dr["bankaISPROFIN_id"] = bankaISPROFIN_id.Value;
            dr["kodRadkuBanky"] = kodRadkuBanky.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            this.SaveDataSet(ds);

            // Reached only when SaveDataSet returns normally, so a failed save skips this call.
            cIsprofinMain.ZmenVerziCiselniku_Limitky();
        }

        #endregion

        #region Properties

        /// <summary>
        /// GUID kódu rozdělovníku akcí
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
                    // The read-deny value comes from the GUID type, matching the property type.
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                // A write without access is ignored, and the stored GUID stays for ServerSave.
                if (IsAccessWrite("kodyRa_ID"))
                {
                    kodyRa_ID = value;
                }
            }
        }

        /// <summary>
        /// GUID banky ISPROFIN.
        /// </summary>
        public DBGuid BankaISPROFIN_id
        {
            get
            {
                if (IsAccessRead("bankaISPROFIN_id"))
                {
                    return this.bankaISPROFIN_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                // Same silent drop for the bank GUID.
                if (IsAccessWrite("bankaISPROFIN_id"))
                {
                    bankaISPROFIN_id = value;
                }
            }
        }

        /// <summary>
        /// GUID kódu řádku banky.
        /// </summary>
        public DBGuid KodRadkuBanky
        {
            get
            {
                if (IsAccessRead("kodRadkuBanky"))
                {
                    return this.kodRadkuBanky;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                // Same silent drop for kodRadkuBanky.
                if (IsAccessWrite("kodRadkuBanky"))
                {
                    kodRadkuBanky = value;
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
                // Validity dates follow the same rule: denied writes leave the earlier value.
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
                // Same rule for the end of validity.
                if (IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                }
            }
        }

        #endregion


    }
}
