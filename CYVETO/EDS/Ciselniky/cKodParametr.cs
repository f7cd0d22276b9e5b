/*
 * Maps one row of the server object "_kodyParametr" onto six typed fields plus the inherited ID.
 * ServerLoad fills the fields from the first row of the first table that LoadDataset returns.
 * ServerSave copies them into the row supplied by FillEmpty and then passes the set to
 * SaveDataSet. Each public property wraps one field and asks the base class's IsAccessRead or
 * IsAccessWrite about that field's column name. The same name string therefore ties together
 * loading, saving and access checks.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodParametr

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _kodyParametr
    /// </summary>
    [Serializable]
    public class cKodParametr : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// ServerLoad fills this from the column's text form, so the load depends on DBGuid
        /// accepting a string; ServerSave writes back its Value.
        /// </summary>
        private DBGuid kodyPg_ID;
        private DBString kod_parametr;
        private DBString popis;
        private DBString plny_popis;
        /// <summary>
        /// Both date fields take the same path as the strings: the column text comes in on load,
        /// and the Value goes out on save.
        /// </summary>
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodParametr(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_kodyParametr"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // Only the first row of the first table is used; with no rows, Rows[0] throws
          // IndexOutOfRangeException, and any further rows are ignored.
          DataSet dsData = LoadDataset(Guid);
          kodyPg_ID = dsData.Tables[0].Rows[0]["kodyPg_ID"].ToString();
          kod_parametr = dsData.Tables[0].Rows[0]["kod_parametr"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          plny_popis = dsData.Tables[0].Rows[0]["plny_popis"].ToString();
          // The inherited ID is replaced by the row's "id" column, so after a load it reflects the
          // database row, not whatever ID held before.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // Saving reads the private fields directly and skips IsAccessWrite; a value refused by a
          // setter never reached its field, so the last loaded or accepted value is what gets
          // written.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kodyPg_ID"] = kodyPg_ID.Value;
          rData["kod_parametr"] = kod_parametr.Value;
          rData["popis"] = popis.Value;
          rData["plny_popis"] = plny_popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          // No value is assigned to the "id" column here; only the six data columns are filled
          // before the set is handed over.
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// Example: with IsAccessRead("kodyPg_ID") false, reading this returns DBGuid.AccessDeny
        /// even though ServerLoad filled the field; with IsAccessWrite false, an assignment is
        /// dropped without an error and the next ServerSave still writes the old guid.
        /// </summary>
        public DBGuid KodyPg_ID
        {
            get
            {
                if (IsAccessRead("kodyPg_ID"))
                    return kodyPg_ID;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kodyPg_ID"))
                    kodyPg_ID = value;
            }
        }


        public DBString Kod_parametr
        {
            get
            {
                if (IsAccessRead("kod_parametr"))
                    return kod_parametr;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_parametr"))
                    kod_parametr = value;
            }
        }


        public DBString Popis
        {
            get
            {
                if (IsAccessRead("popis"))
                    return popis;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("popis"))
                    popis = value;
            }
        }


        public DBString Plny_popis
        {
            get
            {
                if (IsAccessRead("plny_popis"))
                    return plny_popis;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("plny_popis"))
                    plny_popis = value;
            }
        }


        public DBDateTime PlatnostOd
        {
            get
            {
                if (IsAccessRead("platnostOd"))
                    return platnostOd;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
        }


        public DBDateTime PlatnostDo
        {
            get
            {
                if (IsAccessRead("platnostDo"))
                    return platnostDo;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
        }


        #endregion
    }

    #endregion
}
