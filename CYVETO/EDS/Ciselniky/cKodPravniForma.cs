/*
 * Maps a row of the server object "_kodyPravniForma" onto two strings, two dates and the inherited
 * ID. ServerLoad reads the first row of the first table from LoadDataset. ServerSave writes the
 * same four columns into the row from FillEmpty and calls SaveDataSet. The properties guard each
 * field with the base class's per-column read and write checks.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky
{
    #region KodPravniForma

    /// <summary>
    /// Datová zapouzdřující třída pro objekt _kodyPravniForma
    /// </summary>
    [Serializable]
    public class cKodPravniForma : cIsprofinCommunication
    {
        #region Prommenam
        /// <summary>
        /// Each field's column name appears three times: in ServerLoad, in ServerSave and in the
        /// access checks of its property.
        /// </summary>
        private DBString kod_pravniForma;
        private DBString popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public cKodPravniForma(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Jméno objektu na serveru
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_kodyPravniForma"; }
        }

        /// <summary>
        /// Načtení datové struktury z DB
        /// </summary>
        public override void ServerLoad(string Guid)
        {
          // With an empty result, Rows[0] throws IndexOutOfRangeException; with several rows, only
          // the first is taken.
          DataSet dsData = LoadDataset(Guid);
          kod_pravniForma = dsData.Tables[0].Rows[0]["kod_pravniForma"].ToString();
          popis = dsData.Tables[0].Rows[0]["popis"].ToString();
          // Overwrites the inherited ID with the row's "id" column.
          ID = dsData.Tables[0].Rows[0]["id"].ToString();
          platnostOd = dsData.Tables[0].Rows[0]["platnostOd"].ToString();
          platnostDo = dsData.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Uložení datové struktury do DB
        /// </summary>
        public override void ServerSave()
        {
          // Writes the fields directly rather than through the properties, so IsAccessRead plays
          // no part in saving; the "id" column is left unassigned.
          DataSet dsData = FillEmpty();
          DataRow rData = dsData.Tables[0].Rows[0];
          rData["kod_pravniForma"] = kod_pravniForma.Value;
          rData["popis"] = popis.Value;
          rData["platnostOd"] = platnostOd.Value;
          rData["platnostDo"] = platnostDo.Value;
          SaveDataSet(dsData);
        }

        #region Properties


        /// <summary>
        /// A refused read yields DBString.AccessDeny; a refused write is ignored silently, so the
        /// caller cannot tell from the setter whether the value was stored.
        /// </summary>
        public DBString Kod_pravniForma
        {
            get
            {
                if (IsAccessRead("kod_pravniForma"))
                    return kod_pravniForma;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("kod_pravniForma"))
                    kod_pravniForma = value;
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


        /// <summary>
        /// Example: with IsAccessRead("platnostOd") false, PlatnostOd returns DBDateTime.AccessDeny
        /// while the field still holds the loaded date that ServerSave will write.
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
