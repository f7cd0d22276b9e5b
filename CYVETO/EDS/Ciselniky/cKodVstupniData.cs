/*
 * Stores one kod_vstupniData record in the _kodyVstupniData data-store object: a code, a
 * description, a kodyStavAkce_ID GUID, an integer lhuta, a boolean implicitni and a validity
 * range. ServerLoad reads these from the first row returned for a GUID; two of them go through
 * property setters and so depend on write access. ServerSave fills the row from FillEmpty, marks
 * the kod_StavAkce column read-only and passes the DataSet to SaveDataSet. It does no validation
 * and opens no transaction of its own. Properties gate each column by read and write access.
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
    public class cKodVstupniData: cIsprofinCommunication
    {
        #region Fields

        private DBString kod_vstupniData;
        private DBString popis;
        private DBGuid kodyStavAkce_ID;
        /// <summary>
        /// Integer lhuta, stored and loaded without any range check in this class.
        /// </summary>
        private DBInt lhuta;
        /// <summary>
        /// Starts as DBBool.False, so a new record that never sets Implicitni is saved with false.
        /// </summary>
        private DBBool implicitni = DBBool.False;

        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodVstupniData(DBGuid sId)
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
                return "_kodyVstupniData";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Only the first row of the first table is read. A GUID with no stored row makes
            // Rows[0] throw.
            DataSet ds = this.LoadDataset(Guid);

            this.kod_vstupniData = ds.Tables[0].Rows[0]["kod_vstupniData"].ToString();
            this.popis = ds.Tables[0].Rows[0]["popis"].ToString();
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            // KodyStavAkce_ID and Implicitni are assigned through their property setters, unlike
            // the other columns. Each value is taken only when IsAccessWrite allows its column;
            // otherwise the field keeps its earlier value, which for implicitni on a fresh object
            // is DBBool.False.
            this.KodyStavAkce_ID = ds.Tables[0].Rows[0]["kodyStavAkce_ID"].ToString();
            this.Implicitni = ds.Tables[0].Rows[0]["implicitni"].ToString();
            // lhuta is converted from the column's string form. A null column gives an empty
            // string because DBNull.ToString() returns one.
            this.lhuta = ds.Tables[0].Rows[0]["lhuta"].ToString();

            this.platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            this.platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();

        }


        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {

            // The row values come straight from the fields. Nothing checks the code, the validity
            // dates or lhuta first.
            DataSet ds = this.FillEmpty();

            DataRow dr = ds.Tables[0].Rows[0];
            dr["kod_vstupniData"] = kod_vstupniData.Value;
            dr["kodyStavAkce_ID"] = kodyStavAkce_ID.Value;
            dr["implicitni"] = implicitni.Value;
            dr["lhuta"] = lhuta.Value;
            dr["popis"] = popis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;

            // kod_StavAkce is not assigned here. It is set read-only after the row is filled, so
            // the values written above are unaffected.
            ds.Tables[0].Columns["kod_StavAkce"].ReadOnly = true;

            this.SaveDataSet(ds);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property kód vstupních dat
        /// </summary>
        public DBString Kod_vstupniData
        {
            get
            {
                if (IsAccessRead("kod_vstupniData"))
                {
                    return this.kod_vstupniData;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("kod_vstupniData"))
                {
                    // A write without access to kod_vstupniData is dropped without an error.
                    kod_vstupniData = value;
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
                if (IsAccessWrite("popis"))
                {
                    popis = value;
                }
            }
        }

        /// <summary>
        /// Kód stavu akce
        /// </summary>
        public DBGuid KodyStavAkce_ID
        {
            get
            {
                if (IsAccessRead("kodyStavAkce_ID"))
                {
                    return this.kodyStavAkce_ID;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("kodyStavAkce_ID"))
                {
                    // Same silent drop. ServerLoad also uses this setter, so without write access
                    // the loaded ID is not taken.
                    kodyStavAkce_ID = value;
                }
            }
        }
        /// <summary>
        /// Lhůta
        /// </summary>
        public DBInt Lhuta
        {
            get
            {
                if (IsAccessRead("lhuta"))
                {
                    return this.lhuta;
                }
                else
                {
                    return DBInt.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("lhuta"))
                {
                    // A denied write leaves lhuta unchanged, and ServerSave stores the old value.
                    lhuta = value;
                }
            }
        }
        /// <summary>
        /// Implicitni
        /// </summary>
        public DBBool Implicitni
        {
            get
            {
                if (IsAccessRead("implicitni"))
                {
                    return this.implicitni;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("implicitni"))
                {
                    // Same silent drop. Because ServerLoad relies on this setter, implicitni is
                    // not loaded when write access is missing.
                    implicitni = value;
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
                    // The validity dates follow the same rule: denied writes are ignored.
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
