/*
 * Maps one row of _eKodyOdvetvoveTrideni to typed fields with access-gated properties. ServerLoad
 * reads the first row of the base dataset into the fields. ServerSave writes the fields into a
 * fresh row from FillEmpty, saves it, and then copies the record to the other EDS databases; hard
 * delete removes the row and propagates the removal the same way. Save and delete each run in one
 * transaction, so a failure in propagation also undoes the local change. The prirazeny column is
 * forced read-only after the base sets its column flags.
 */
using System;
using CYVETO.EDS.Base;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodyOdvetvoveTrideni:cIsprofinCommunication
    {
        #region MOJE POVINNE MEMBERS

        /// <summary>
        /// The fields start null and are filled only by ServerLoad or the setters. ServerSave reads
        /// the .Value of each one, so all eight must be set before saving.
        /// </summary>
        private DBString kodOdvetvi;
        private DBString nazevOdvetvi;
        private DBString uroven;
        private DBInt rok;
        private DBGuid eKodyOdvetvoveTrideni_id;
        private DBGuid eKodySystemovyRok_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion

        /// <summary>
        /// This is the only constructor, so every instance is bound to a session id.
        /// </summary>
        public cKodyOdvetvoveTrideni(DBGuid sId) : base(sId) { }//konstructor

        /// <summary>
        /// po nacteni zcela. odstranim sem ReadOnly booloviny; pozdeji ID
        /// </summary>
        protected override void SetReadonlyColumns(DataSet ObjDataSet)
        {
            // The base runs first so that this override is the last to set the prirazeny flag. The
            // first table must have that column, because the name lookup returns null for a
            // missing column and the assignment then throws.
            base.SetReadonlyColumns(ObjDataSet);

            //modifikace vzhledu gridu az po setReadOnly()
            ObjDataSet.Tables[0].Columns["prirazeny"].ReadOnly = true;

            
        }
        /// <summary>
        /// SQLOvy nazev objektu z cBaseDataCommunication, ke kteremu se bude pristupovat v SQL
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_eKodyOdvetvoveTrideni"; }
        }

        #region SAVE/LOAD METODY
        /// <summary>
        /// load objektu
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Assumes the guid matches a row: Rows[0] throws when the first table is empty. Each
            // column goes through ToString(), so every typed field is built from the column's
            // string form.
            DataSet dsLoad = base.LoadDataset(Guid);

            // ID is taken from the loaded row; ServerSave later passes it to the propagation call.
            ID = dsLoad.Tables[0].Rows[0]["id"].ToString();
            this.kodOdvetvi = dsLoad.Tables[0].Rows[0]["kodOdvetvi"].ToString();
            this.nazevOdvetvi = dsLoad.Tables[0].Rows[0]["nazevOdvetvi"].ToString();
            this.uroven = dsLoad.Tables[0].Rows[0]["uroven"].ToString();
            this.rok = dsLoad.Tables[0].Rows[0]["rok"].ToString();
            this.eKodyOdvetvoveTrideni_id = dsLoad.Tables[0].Rows[0]["eKodyOdvetvoveTrideni_id"].ToString();
            this.eKodySystemovyRok_id = dsLoad.Tables[0].Rows[0]["eKodySystemovyRok_id"].ToString();
            this.platnostOd = dsLoad.Tables[0].Rows[0]["platnostOd"].ToString();
            this.platnostDo = dsLoad.Tables[0].Rows[0]["platnostDo"].ToString();
        }
        /// <summary>
        /// save objektu
        /// </summary>
        public override void ServerSave()
        {
            // The transaction covers both the local save and the propagation below.
            BeginTransaction();
            try
            {
                // FillEmpty supplies the dataset whose first row receives the field values.
                DataSet objDataSet = FillEmpty();
                DataRow dr = objDataSet.Tables[0].Rows[0];

                //vyplnujeme zde konkretni prvky (prirazeny v Loadu nabehne)
                dr["kodOdvetvi"] = this.kodOdvetvi.Value;
                dr["nazevOdvetvi"] = this.nazevOdvetvi.Value;
                dr["uroven"] = this.uroven.Value;
                dr["rok"] = this.rok.Value;
                dr["eKodyOdvetvoveTrideni_id"] = this.eKodyOdvetvoveTrideni_id.Value;
                dr["eKodySystemovyRok_id"] = this.eKodySystemovyRok_id.Value;
                dr["platnostOd"] = this.platnostOd.Value;
                dr["platnostDo"] = this.platnostDo.Value;

                base.SaveDataSet(objDataSet);

                // prepsani dat do dalsich EDS
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(this.ID, SQLObjectName, SessionId);

                // The commit is reached only after both the save and the propagation have
                // succeeded.
                CommitTransaction();
            }
            catch
            {
                // An exception in either step lands here; the rollback undoes both, and the bare
                // throw keeps the original exception and stack trace for the caller.
                RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Deletes locally, then propagates using the given guid rather than ID, so the instance
        /// need not have been loaded first.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            BeginTransaction();
            try
            {
                base.ServerHardDelete(guid);

                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);

                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }

        }
        #endregion
        #region [ PROPERTY ]
        /// <summary>
        /// Unlike cKodyHarmonogram, these setters never throw: without write access the assignment
        /// is silently dropped, and the getters return the AccessDeny marker when read access is
        /// missing.
        /// </summary>
        public DBString KodOdvetvi
        {
            get
            {
                if (base.IsAccessRead("kodOdvetvi"))
                    return this.kodOdvetvi;
                else
                    return (DBString)DBString.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("kodOdvetvi"))
                    this.kodOdvetvi = value;
            }
        }

        public DBString NazevOdvetvi
        {
            get
            {
                if (base.IsAccessRead("nazevOdvetvi"))
                    return this.nazevOdvetvi;
                else
                    return (DBString)DBString.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("nazevOdvetvi"))
                    this.nazevOdvetvi = value;
            }
        }

        public DBString Uroven
        {
            get
            {
                if (base.IsAccessRead("uroven"))
                    return this.uroven;
                else
                    return (DBString)DBString.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("uroven"))
                    this.uroven = value;
            }
        }

        public DBInt Rok
        {
            get
            {
                if (base.IsAccessRead("rok"))
                    return this.rok;
                else
                    return (DBInt)DBInt.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("rok"))
                    this.rok = value;
            }
        }

        public DBGuid EKodyOdvetvoveTrideni_id
        {
            get
            {
                if (base.IsAccessRead("eKodyOdvetvoveTrideni_id"))
                    return this.eKodyOdvetvoveTrideni_id;
                else
                    return (DBGuid)DBGuid.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("eKodyOdvetvoveTrideni_id"))
                    this.eKodyOdvetvoveTrideni_id = value;
            }
        }
        public DBGuid EKodySystemovyRok_id
        {
            get
            {
                if (base.IsAccessRead("eKodySystemovyRok_id"))
                    return this.eKodySystemovyRok_id;
                else
                    return (DBGuid)DBGuid.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("eKodySystemovyRok_id"))
                    this.eKodySystemovyRok_id = value;
            }
        }

        public DBDateTime PlatnostOd
        {
            get
            {
                if (base.IsAccessRead("platnostOd"))
                    return this.platnostOd;
                else
                    return (DBDateTime)DBDateTime.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("platnostOd"))
                    this.platnostOd = value;
            }
        }

        /// <summary>
        /// As in the other properties, the access name checked is the column name, the same key
        /// that ServerLoad and ServerSave use for the row.
        /// </summary>
        public DBDateTime PlatnostDo
        {
            get
            {
                if (base.IsAccessRead("platnostDo"))
                    return this.platnostDo;
                else
                    return (DBDateTime)DBDateTime.AccessDeny;
            }

            set
            {
                if (base.IsAccessWrite("platnostDo"))
                    this.platnostDo = value;
            }
        }
        #endregion
    }
}
