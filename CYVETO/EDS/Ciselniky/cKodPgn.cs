/*
 * Holds one record of the server object "_KodyPgn" as four string fields, two date fields and the
 * inherited ID. Data enters through ServerLoad, which reads the first row of the first table from
 * LoadDataset. It leaves through ServerSave, which fills a row from FillEmpty and passes the set
 * to SaveDataSet. Between the two, callers use the properties, and the base class's access checks
 * allow or refuse every get and set per column.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodPgn

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _KodyPgn
    /// </summary>
    [Serializable]
    public class cKodPgn : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// Each field's column name is repeated in ServerLoad, ServerSave and the access checks of
        /// its property; renaming a column means changing all three places.
        /// </summary>
        private DBString kod_ka;
        private DBString kod_pg;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodPgn(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_KodyPgn"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // Assumes the loaded set has a table with at least one row; otherwise indexing Rows[0]
          // throws IndexOutOfRangeException.
          DataSet dsData = LoadDataset(Guid);
          kod_ka = dsData.Tables[0].Rows[0]["kod_ka"].ToString();
          kod_pg = dsData.Tables[0].Rows[0]["kod_pg"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          plny_popis = dsData.Tables[0].Rows[0]["plny_popis"].ToString();
          // Sets the inherited ID from the "id" column; it is read between the data fields, but
          // the order of these assignments carries no dependency.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // Values come straight from the fields, not from the properties, so saving is not
          // subject to IsAccessRead; the "id" column is not set here.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kod_ka"] = kod_ka.Value;
          rData["kod_pg"] = kod_pg.Value;
          rData["popis"] = popis.Value;
          rData["plny_popis"] = plny_popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// When read access to "kod_ka" is denied, the getter returns DBString.AccessDeny instead
        /// of the stored text; a denied set leaves the field unchanged and raises no error.
        /// </summary>
        public DBString Kod_ka
        {
            get
            {
                if (IsAccessRead("kod_ka"))
                    return kod_ka;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_ka"))
                    kod_ka = value;
            }
        }


        public DBString Kod_pg
        {
            get
            {
                if (IsAccessRead("kod_pg"))
                    return kod_pg;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_pg"))
                    kod_pg = value;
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
            // Example: if IsAccessWrite("platnostOd") is false, PlatnostOd = someDate keeps the
            // loaded date, and a following ServerSave writes that loaded date back.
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
