/*
 * Maps one row of the server object "_kodySektorAlokace" onto two strings, two dates and the
 * inherited ID. ServerLoad fills them from the first row of the first table returned by
 * LoadDataset. ServerSave writes them into a row from FillEmpty and calls SaveDataSet. The
 * properties gate each field through the base class's per-column access checks.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodSektorAlokace

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _kodySektorAlokace
    /// </summary>
    [Serializable]
    public class cKodSektorAlokace : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// Filled from column text in ServerLoad and saved through its Value; the column name
        /// "kod_sektorAlokace" also keys the property's access checks.
        /// </summary>
        private DBString kod_sektorAlokace;
        private DBString popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodSektorAlokace(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_kodySektorAlokace"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // Requires at least one row; otherwise Rows[0] throws IndexOutOfRangeException.
          DataSet dsData = LoadDataset(Guid);
          kod_sektorAlokace = dsData.Tables[0].Rows[0]["kod_sektorAlokace"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          // The inherited ID is overwritten from the "id" column.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // Saving uses the fields, not the properties, so access rules do not filter it; the "id"
          // column is not assigned.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kod_sektorAlokace"] = kod_sektorAlokace.Value;
          rData["popis"] = popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// Example: with IsAccessWrite("kod_sektorAlokace") false, setting a new code is dropped
        /// silently and a later ServerSave writes the loaded code.
        /// </summary>
        public DBString Kod_sektorAlokace
        {
            get
            {
                if (IsAccessRead("kod_sektorAlokace"))
                    return kod_sektorAlokace;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_sektorAlokace"))
                    kod_sektorAlokace = value;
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
            // A denied read returns DBDateTime.AccessDeny instead of the stored date.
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
