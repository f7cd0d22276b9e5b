/*
 * Maps one hotline report row to typed fields and back, and deletes a report together with its
 * attachments. ServerLoad fills both the editable fields and several extra columns. ServerSave
 * writes back only the editable ones, and SetReadonlyColumns locks the extras. Most properties
 * guard their field with per-column access checks, while four plain ones do not. DeleteHotline
 * runs inside a transaction opened on the report: it loads the report's attachment rows, removes
 * each stored file and attachment row, then hard-deletes the report, committing at the end or
 * rolling back and rethrowing on an exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
    /// <summary>
    /// The fields fall into two groups: those written by ServerSave, and prilohy, uzel, cisUzlu,
    /// cisloHlaseniReditelske, kodModulu, datumVzniku and cisloHlaseni, which are only loaded.
    /// </summary>
    [Serializable]
    public class cHlUradovaHL : SmallHistoricObject
    {
        #region private proměnné

        /// <summary>
        /// These four fields back the properties that have no access checks; their values come only
        /// from ServerLoad, and a value set through the property is never saved.
        /// </summary>
        private DBInt prilohy;
        private DBInt uzel;
        private DBString cisUzlu;
        private DBInt cisloHlaseniReditelske;


        private DBInt cisloHlaseni;
        private DBString predmet;
        private DBString popis;
        private DBGuid cModul_id;
        private DBGuid cUzivatel_id_Registroval;
        private DBGuid cZamestnanec_id_Nahlasil;
        private DBString verze;
        private DBGuid cUzel_id_Organizace;
        private DBString kodVyrizeni;
        private DBString kodModulu;
        private DBString zpusobVyrizeni;
        private DBString odpoved;
        private DBBool jePostoupena;
        private DBDateTime datumVzniku;
        #endregion


        /// <summary>
        /// Inicializuje třídu 
        /// </summary>
        /// <param name="sId"></param>
        public cHlUradovaHL(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Vrací název SQL tabulky v databázi.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cHlUradovaHL";
            }
        }


        /// <summary>
        /// Fills every field from row 0 of the loaded dataset when a row exists, or sets the id and
        /// all fields to null when none does. The null branch covers the same set of fields as the
        /// filled branch.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ObjDataSet = LoadDataset(Guid);
            // Only the first row is read; an empty result goes to the null branch instead of
            // throwing.
            if (ObjDataSet.Tables[0].Rows.Count > 0)
            {
                this.ID = ObjDataSet.Tables[0].Rows[0]["id"].ToString();

                this.cisloHlaseni = ObjDataSet.Tables[0].Rows[0]["cisloHlaseni"].ToString();
                this.predmet = ObjDataSet.Tables[0].Rows[0]["predmet"].ToString();
                this.popis = ObjDataSet.Tables[0].Rows[0]["popis"].ToString();
                this.cModul_id = ObjDataSet.Tables[0].Rows[0]["cModul_id"].ToString();
                this.cUzivatel_id_Registroval = ObjDataSet.Tables[0].Rows[0]["cUzivatel_id_Registroval"].ToString();
                this.cZamestnanec_id_Nahlasil = ObjDataSet.Tables[0].Rows[0]["cZamestnanec_id_Nahlasil"].ToString();
                this.verze = ObjDataSet.Tables[0].Rows[0]["verze"].ToString();
                this.cUzel_id_Organizace = ObjDataSet.Tables[0].Rows[0]["cUzel_id_Organizace"].ToString();
                this.zpusobVyrizeni = ObjDataSet.Tables[0].Rows[0]["zpusobVyrizeni"].ToString();
                this.kodVyrizeni = ObjDataSet.Tables[0].Rows[0]["kodVyrizeni"].ToString();
                this.odpoved = ObjDataSet.Tables[0].Rows[0]["odpoved"].ToString();
                this.jePostoupena = ObjDataSet.Tables[0].Rows[0]["jePostoupena"].ToString();
                //Doplňující informace
                this.cisloHlaseniReditelske = ObjDataSet.Tables[0].Rows[0]["EXT_UniHotline_cislo_hlaseni_firma"].ToString();
                // These extra columns arrive with the loaded row, but SetReadonlyColumns locks
                // them and ServerSave never writes them.
                this.kodModulu = ObjDataSet.Tables[0].Rows[0]["kodModulu"].ToString();
                this.cisUzlu = ObjDataSet.Tables[0].Rows[0]["cisUzlu"].ToString();
                this.uzel = ObjDataSet.Tables[0].Rows[0]["uzel"].ToString();
                this.datumVzniku = ObjDataSet.Tables[0].Rows[0]["datumVzniku"].ToString();
                this.prilohy = ObjDataSet.Tables[0].Rows[0]["prilohy"].ToString();
            }
            else
            {
                // ID becomes null too, so the object no longer carries the requested id.
                this.ID = null;
                this.cisloHlaseni = null;
                this.predmet = null;
                this.popis = null;
                this.cModul_id = null;
                this.cUzivatel_id_Registroval = null;
                this.cZamestnanec_id_Nahlasil = null;
                this.verze = null;
                this.cUzel_id_Organizace = null;
                this.zpusobVyrizeni = null;
                this.kodVyrizeni = null;
                this.odpoved = null;
                this.jePostoupena = null;
                //Doplňující informace
                this.cisloHlaseniReditelske = null;
                this.kodModulu = null;
                this.cisUzlu = null;
                this.uzel = null;
                this.datumVzniku = null;
                this.prilohy = null;
            }

        }




        #region serverside metody

        /// <summary>
        /// Writes the eleven editable fields into the FillEmpty row and saves it. cisloHlaseni and
        /// the extra loaded columns are left out, and no deleted flag is set here.
        /// </summary>
        public override void ServerSave()
        {

            DataSet ObjDataSet = FillEmpty();

            DataRow rr = ObjDataSet.Tables[0].Rows[0];

            // Each of these fields must be non-null, which a ServerLoad that found no row does not
            // provide.
            rr["predmet"] = this.predmet.Value;
            rr["popis"] = this.popis.Value;
            rr["cModul_id"] = this.cModul_id.Value;
            rr["cUzivatel_id_Registroval"] = this.cUzivatel_id_Registroval.Value;
            rr["cZamestnanec_id_Nahlasil"] = this.cZamestnanec_id_Nahlasil.Value;
            rr["verze"] = this.verze.Value;
            rr["cUzel_id_Organizace"] = this.cUzel_id_Organizace.Value;
            rr["kodVyrizeni"] = this.kodVyrizeni.Value;
            rr["zpusobVyrizeni"] = this.zpusobVyrizeni.Value;
            rr["odpoved"] = this.odpoved.Value;
            rr["jePostoupena"] = this.jePostoupena.Value;

            this.SaveDataSet(ObjDataSet);


        }

        #endregion


        /// <summary>
        /// After the base columns, locks twelve more. They include cisloHlaseni and every extra
        /// column ServerLoad reads, plus popisModul, registroval, nahlasil, nazevUzlu and
        /// osobniCislo, which nothing in this class reads.
        /// </summary>
        protected override void SetReadonlyColumns(DataSet ObjDataSet)
        {
            base.SetReadonlyColumns(ObjDataSet);

            ObjDataSet.Tables[0].Columns["cisloHlaseni"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["prilohy"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["kodModulu"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["popisModul"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["registroval"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["nahlasil"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["nazevUzlu"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["EXT_UniHotline_cislo_hlaseni_firma"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["cisUzlu"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["uzel"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["osobniCislo"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["datumVzniku"].ReadOnly = true;
        }


        /// <summary>
        /// No access check here: reads and writes reach the field whatever IsAccessRead and
        /// IsAccessWrite would allow.
        /// </summary>
        public DBInt Prilohy
        {
            get
            {
                return this.prilohy;
            }
            set
            {
                this.prilohy = value;
            }
        }
        public DBInt Uzel
        {
            get
            {
                return this.uzel;
            }
            set
            {
                this.uzel = value;
            }
        }

        public DBString CisUzlu
        {
            get
            {
                return this.cisUzlu;
            }
            set
            {
                this.cisUzlu = value;
            }
        }

        /// <summary>
        /// Its value is loaded from the EXT_UniHotline_cislo_hlaseni_firma column, not from a
        /// column with the property's own name.
        /// </summary>
        public DBInt CisloHlaseniReditelske
        {
            get
            {
                return this.cisloHlaseniReditelske;
            }
            set
            {
                this.cisloHlaseniReditelske = value;
            }
        }

        /// <summary>
        /// The setter is access-checked, but ServerSave never writes cisloHlaseni and the column is
        /// read-only, so a new value lives only in this object.
        /// </summary>
        public DBInt CisloHlaseni
        {
            get
            {
                if (base.IsAccessRead("cisloHlaseni"))
                {
                    return cisloHlaseni;
                }
                else
                {
                    return DBInt.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cisloHlaseni"))
                {
                    cisloHlaseni = value;
                }
            }
        }
        /// <summary>
        /// From here on each property returns the type's AccessDeny value when IsAccessRead refuses
        /// its column, and ignores a set that IsAccessWrite refuses without raising any error.
        /// </summary>
        public DBString Predmet
        {
            get
            {
                if (base.IsAccessRead("predmet"))
                {
                    return predmet;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("predmet"))
                {
                    predmet = value;
                }
            }
        }
        public DBString Popis
        {
            get
            {
                if (base.IsAccessRead("popis"))
                {
                    return popis;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("popis"))
                {
                    popis = value;
                }
            }
        }
        public DBGuid CModul_id
        {
            get
            {
                if (base.IsAccessRead("cModul_id"))
                {
                    return cModul_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cModul_id"))
                {
                    cModul_id = value;
                }
            }
        }
        public DBGuid CUzivatel_id_Registroval
        {
            get
            {
                if (base.IsAccessRead("cUzivatel_id_Registroval"))
                {
                    return cUzivatel_id_Registroval;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cUzivatel_id_Registroval"))
                {
                    cUzivatel_id_Registroval = value;
                }
            }
        }
        public DBGuid CZamestnanec_id_Nahlasil
        {
            get
            {
                if (base.IsAccessRead("cZamestnanec_id_Nahlasil"))
                {
                    return cZamestnanec_id_Nahlasil;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cZamestnanec_id_Nahlasil"))
                {
                    cZamestnanec_id_Nahlasil = value;
                }
            }
        }
        public DBString Verze
        {
            get
            {
                if (base.IsAccessRead("verze"))
                {
                    return verze;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("verze"))
                {
                    verze = value;
                }
            }
        }
        public DBGuid CUzel_id_Organizace
        {
            get
            {
                if (base.IsAccessRead("cUzel_id_Organizace"))
                {
                    return cUzel_id_Organizace;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cUzel_id_Organizace"))
                {
                    cUzel_id_Organizace = value;
                }
            }
        }
        public DBString KodVyrizeni
        {
            get
            {
                if (base.IsAccessRead("kodVyrizeni"))
                {
                    return kodVyrizeni;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("kodVyrizeni"))
                {
                    kodVyrizeni = value;
                }
            }
        }
        /// <summary>
        /// Loaded and access-checked, but like DatumVzniku it is read-only in the dataset and
        /// absent from ServerSave.
        /// </summary>
        public DBString KodModulu
        {
            get
            {
                if (base.IsAccessRead("kodModulu"))
                {
                    return kodModulu;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("kodModulu"))
                {
                    kodModulu = value;
                }
            }
        }
        public DBString ZpusobVyrizeni
        {
            get
            {
                if (base.IsAccessRead("zpusobVyrizeni"))
                {
                    return zpusobVyrizeni;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("zpusobVyrizeni"))
                {
                    zpusobVyrizeni = value;
                }
            }
        }
        public DBString Odpoved
        {
            get
            {
                if (base.IsAccessRead("odpoved"))
                {
                    return odpoved;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("odpoved"))
                {
                    odpoved = value;
                }
            }
        }
        /// <summary>
        /// A denied read yields DBBool.AccessDeny rather than false.
        /// </summary>
        public DBBool JePostoupena
        {
            get
            {
                if (base.IsAccessRead("jePostoupena"))
                {
                    return jePostoupena;
                }
                else
                {
                    return DBBool.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("jePostoupena"))
                {
                    jePostoupena = value;
                }
            }
        }
        /// <summary>
        /// The setter changes only this object; ServerSave does not write datumVzniku.
        /// </summary>
        public DBDateTime DatumVzniku
        {
            get
            {
                if (base.IsAccessRead("datumVzniku"))
                {
                    return datumVzniku;
                }
                else
                {
                    return DBDateTime.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("datumVzniku"))
                {
                    datumVzniku = value;
                }
            }
        }
    }


    /// <summary>
    /// Holds a server-side operation on reports, working on a report instance passed in together
    /// with the id to delete.
    /// </summary>
    [ServerSideAttribute(ServerMode.Execution)]
    class cHlUradovaHLSingl : cBaseForSingl
    {
        public cHlUradovaHLSingl() { }

        /// <summary>
        /// Deletes the attachments first and the report last, so no attachment row is left pointing
        /// at a removed report. The transaction is opened, committed or rolled back on the passed
        /// report, and any exception is rethrown to the caller after the rollback.
        /// </summary>
        [MethodSinglAttribute()]
        public void DeleteHotline(cHlUradovaHL _cHlUradovaHL, string uid)
        {
            // BeginTransaction is called before the try, so a failure to start the transaction
            // propagates without a rollback.
            _cHlUradovaHL.BeginTransaction();

            try
            {
                // One attachment object, sharing the report's session id, is reused for every row
                // in the loop.
                cHlPriloha _cHlPriloha = new cHlPriloha(_cHlUradovaHL.SessionId);

                Hashtable condition = new Hashtable();
                // Attachments are selected where cHlUradovaHL_id equals uid. Both this query and
                // the final hard delete use uid, and nothing here checks that it matches the
                // passed report's ID.
                condition.Add("cHlUradovaHL_id", uid);

                DataTable priloha = cBaseDataCommunication.VratTabulkuZSQL("cHlPriloha", _cHlUradovaHL.SessionId, null, condition);

                foreach (DataRow row in priloha.Rows)
                {
                    // The stored name nazevPrilohy, not the original name, is passed with the
                    // literal HotlineFiles to remove the file before its row is deleted.
                    cReadServerFile_Proxy.DeleteFromDisk(row["nazevPrilohy"].ToString(), "HotlineFiles");
                    // Loading by the row id fills _cHlPriloha.ID, which ServerDelete then
                    // receives; Reset is called before the next row reuses the object.
                    _cHlPriloha.ServerLoad(row["id"].ToString());
                    _cHlPriloha.ServerDelete(_cHlPriloha.ID);
                    _cHlPriloha.Reset();
                }


                // The report is hard-deleted only after every attachment row was processed without
                // an exception.
                _cHlUradovaHL.ServerHardDelete(uid);

                _cHlUradovaHL.CommitTransaction();
            }
            catch (Exception)
            {
                _cHlUradovaHL.RollbackTransaction();
                // A bare throw rethrows the original exception with its stack trace after the
                // rollback.
                throw;
            }

        }
    }

}
