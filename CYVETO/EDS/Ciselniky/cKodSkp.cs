/*
 * Holds one record of the server object "_KodySkp" as three strings, two dates and the inherited
 * ID. ServerLoad converts the text of each column in the first row of the first LoadDataset table
 * into the typed fields. ServerSave copies their Values into a row obtained from FillEmpty before
 * calling SaveDataSet. Every property consults the base class's read or write check with its
 * column name before touching the field.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodSkp

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _KodySkp
    /// </summary>
    [Serializable]
    public class cKodSkp : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// The column name of each field appears in ServerLoad, ServerSave and its property; all of
        /// them must change together.
        /// </summary>
        private DBString kod_skp;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodSkp(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_KodySkp"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // An empty result makes Rows[0] throw IndexOutOfRangeException; rows beyond the first
          // are ignored.
          DataSet dsData = LoadDataset(Guid);
          kod_skp = dsData.Tables[0].Rows[0]["kod_skp"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          plny_popis = dsData.Tables[0].Rows[0]["plny_popis"].ToString();
          // The inherited ID follows the row's "id" column after this line.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // Writes come from the fields themselves, bypassing IsAccessRead and IsAccessWrite; the
          // "id" column is not set here.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kod_skp"] = kod_skp.Value;
          rData["popis"] = popis.Value;
          rData["plny_popis"] = plny_popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// Example: if IsAccessRead("kod_skp") is false, Kod_skp returns DBString.AccessDeny while
        /// the field keeps the loaded code; if IsAccessWrite is false, an assignment is ignored
        /// with no error.
        /// </summary>
        public DBString Kod_skp
        {
            get
            {
                if (IsAccessRead("kod_skp"))
                    return kod_skp;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_skp"))
                    kod_skp = value;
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


        /// <summary>
        /// Both dates are filled from column text on load, so DBDateTime must accept the string the
        /// column produces.
        /// </summary>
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
