/*
 * Carries one record of the server object "_KodyRpf": three strings, two dates and the inherited
 * ID. ServerLoad and ServerSave move these between the typed fields and a DataSet. Loading uses
 * LoadDataset and the first row of its first table, and saving uses a row from FillEmpty that ends
 * in SaveDataSet. The properties sit in front of the fields and ask the base class, per column
 * name, whether a read or write is allowed.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodRpf

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _KodyRpf
    /// </summary>
    [Serializable]
    public class cKodRpf : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// Each column name is used in ServerLoad, ServerSave and the property's access checks;
        /// keep the three in step when changing one.
        /// </summary>
        private DBString kod_rpf;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodRpf(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_KodyRpf"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // An empty result set makes Rows[0] throw IndexOutOfRangeException; only the first row
          // is read.
          DataSet dsData = LoadDataset(Guid);
          kod_rpf = dsData.Tables[0].Rows[0]["kod_rpf"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          plny_popis = dsData.Tables[0].Rows[0]["plny_popis"].ToString();
          // Replaces the inherited ID with the row's "id" value.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // Fields are read directly, bypassing both access checks, and the "id" column is not
          // assigned in this row.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kod_rpf"] = kod_rpf.Value;
          rData["popis"] = popis.Value;
          rData["plny_popis"] = plny_popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// A denied read returns DBString.AccessDeny; a denied write keeps the old value without
        /// raising an error.
        /// </summary>
        public DBString Kod_rpf
        {
            get
            {
                if (IsAccessRead("kod_rpf"))
                    return kod_rpf;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_rpf"))
                    kod_rpf = value;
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


        /// <summary>
        /// Example: with IsAccessRead("platnostDo") false, PlatnostDo gives DBDateTime.AccessDeny
        /// although the field still holds the loaded date that ServerSave will store.
        /// </summary>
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
