/*
 * Represents one record of the server object "_KodyRpd" through three string fields, two date
 * fields and the inherited ID. Loading takes the first row of the first table from LoadDataset and
 * converts each column's text into the typed field. Saving copies every field's Value into the row
 * from FillEmpty and passes the set to SaveDataSet. Callers go through the properties, and each
 * one checks the base class's read or write permission for its column name.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodRpd

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _KodyRpd
    /// </summary>
    [Serializable]
    public class cKodRpd : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// Filled from the column text in ServerLoad, so DBString here and DBDateTime below must
        /// accept a string value.
        /// </summary>
        private DBString kod_rpd;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodRpd(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_KodyRpd"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // Needs at least one row; an empty result makes Rows[0] throw IndexOutOfRangeException,
          // and extra rows are ignored.
          DataSet dsData = LoadDataset(Guid);
          kod_rpd = dsData.Tables[0].Rows[0]["kod_rpd"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          plny_popis = dsData.Tables[0].Rows[0]["plny_popis"].ToString();
          // The inherited ID now comes from the "id" column of the loaded row.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // ServerSave does not go through the properties, so neither access check applies to what
          // is written; "id" is not assigned in the row.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kod_rpd"] = kod_rpd.Value;
          rData["popis"] = popis.Value;
          rData["plny_popis"] = plny_popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// Example: if IsAccessWrite("kod_rpd") is false, Kod_rpd = newCode is ignored without
        /// error, the field keeps the loaded code, and ServerSave writes that loaded code.
        /// </summary>
        public DBString Kod_rpd
        {
            get
            {
                if (IsAccessRead("kod_rpd"))
                    return kod_rpd;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_rpd"))
                    kod_rpd = value;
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
            // A denied read returns DBDateTime.AccessDeny, not the stored date.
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
