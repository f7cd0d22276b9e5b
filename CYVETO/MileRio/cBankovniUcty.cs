/*
 * Maps one bank-account row to typed fields and back, with a per-column access check on every
 * public property. ServerLoad reads the row for an id from the table named by SQLObjectName.
 * ServerSave writes the fields into the single row that FillEmpty provides and hands it to
 * SaveDataSet, and SetReadonlyColumns locks extra columns the class never writes. ExistHeadAccount
 * is a separate static query that asks the same table whether an object already has an account
 * with the hlavniUcet flag set. The fields are the shared state: loading fills them, the
 * properties read and change them, and saving copies them out.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;


namespace CYVETO.MileRio
{
    /// <summary>
    /// Every property reads and writes only its private field, so nothing reaches the database
    /// until ServerSave runs.
    /// </summary>
    [Serializable]
    public class cBankovniUcty : SmallHistoricObject
    {
        /// <summary>
        /// Each field matches a table column of the same name, and that same string is the key for
        /// its access check and its DataRow column, so renaming a column means changing all three
        /// places.
        /// </summary>
        private DBString ucet;
        private DBString ucetIBAN;
        private DBString specSymbol;
        private DBString varSymbol;
        private DBBool hlavniUcet;
        private DBString poznamka;
        private DBString cObjectName;
        private DBGuid cBanka_id;
        private DBGuid idObjektu;
        private DBGuid cMena_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;



        /// <summary>
        /// Passes the id to the base class and sets no fields, so they stay null until ServerLoad
        /// or the property setters fill them.
        /// </summary>
        public cBankovniUcty(DBGuid sId)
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
                // ExistHeadAccount repeats this table name as its own literal, so a change here
                // must be made there too.
                return "cBankovniUcet";
            }
        }

        /// <summary>
        /// Fills every field from row 0 of the loaded dataset through ToString and the DB types'
        /// conversions from string. When no row comes back, the id and all fields are set to null
        /// instead of throwing.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ObjDataSet = LoadDataset(Guid);

            if (ObjDataSet.Tables[0].Rows.Count > 0)
            {
                this.ID = ObjDataSet.Tables[0].Rows[0]["id"].ToString();

                this.ucet = ObjDataSet.Tables[0].Rows[0]["ucet"].ToString();
                this.ucetIBAN = ObjDataSet.Tables[0].Rows[0]["ucetIBAN"].ToString();
                this.specSymbol = ObjDataSet.Tables[0].Rows[0]["specSymbol"].ToString();
                this.varSymbol = ObjDataSet.Tables[0].Rows[0]["varSymbol"].ToString();
                this.hlavniUcet = ObjDataSet.Tables[0].Rows[0]["hlavniUcet"].ToString();
                this.poznamka = ObjDataSet.Tables[0].Rows[0]["poznamka"].ToString();
                this.cBanka_id = ObjDataSet.Tables[0].Rows[0]["cBanka_id"].ToString();
                this.idObjektu = ObjDataSet.Tables[0].Rows[0]["idObjektu"].ToString();
                this.cObjectName = ObjDataSet.Tables[0].Rows[0]["cObjectName"].ToString();
                this.platnostOd = ObjDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
                this.platnostDo = ObjDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
                this.cMena_id = ObjDataSet.Tables[0].Rows[0]["cMena_id"].ToString();
            }
            else
            {
                // After this branch ServerSave cannot run until the fields are set again, because
                // it reads .Value from each one.
                this.ID = null;
                this.ucet = null;
                this.ucetIBAN = null;
                this.specSymbol = null;
                this.varSymbol = null;
                this.hlavniUcet = null;
                this.poznamka = null;
                this.cBanka_id = null;
                this.idObjektu = null;
                this.cObjectName = null;
                this.platnostOd = null;
                this.platnostDo = null;
                this.cMena_id = null;
            }


        }

        /// <summary>
        /// Returns true when at least one row has hlavniUcet=1 and idObjektu equal to the given id.
        /// The row-count helper does the counting under the given session. A null id returns false
        /// without querying.
        /// </summary>
        public static bool ExistHeadAccount(string cPartner_id, DBGuid session)
        {
            if (cPartner_id == null)
                return false;
            // The id goes into the filter text with each single quote doubled, so an id of ab'c
            // becomes 'ab''c' inside the condition.
            return CYVETODataCommunication.GetResultRowCountFromDataStore("cBankovniUcet", session, "[hlavniUcet]=1 and [idObjektu]='" + cPartner_id.Replace("'", "''") + "'", null) > 0;
        }

        /// <summary>
        /// Takes the one-row dataset from FillEmpty, copies each field's Value into the matching
        /// column and passes the dataset to SaveDataSet. The id column is not written here, and
        /// every field must be non-null because .Value is read on each one.
        /// </summary>
        public override void ServerSave() 
        {
            DataSet ObjDataSet = FillEmpty();



            DataRow rr = ObjDataSet.Tables[0].Rows[0];
            rr["ucet"] = this.ucet.Value;
            rr["ucetIBAN"] = this.ucetIBAN.Value;
            rr["specSymbol"] = this.specSymbol.Value;
            rr["varSymbol"] = this.varSymbol.Value;
            rr["hlavniUcet"] = this.hlavniUcet.Value;
            rr["poznamka"] = this.poznamka.Value;
            rr["cBanka_id"] = this.cBanka_id.Value;


            rr["platnostOd"] = this.platnostOd.Value;
            rr["platnostDo"] = this.platnostDo.Value;
            rr["idObjektu"] = this.idObjektu.Value;
            rr["cObjectName"] = this.cObjectName.Value;
            rr["cMena_id"] = this.cMena_id.Value;

            // A Deleted value that was never set is stored as false, so the deleted column always
            // gets a value from this method.
            if (Deleted.IsNull)
                this.Deleted = false;
            rr["deleted"] = this.Deleted.Value;
            this.SaveDataSet(ObjDataSet);
        }


        /// <summary>
        /// Calls the base version first, then marks eight more columns read-only. ServerSave writes
        /// none of them, and assigning to one of them on this dataset would make ADO.NET throw.
        /// </summary>
        protected override void SetReadonlyColumns(DataSet ObjDataSet)
        {
            base.SetReadonlyColumns(ObjDataSet);

            ObjDataSet.Tables[0].Columns["kodBanky"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["nazev"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["akce_ID"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["kodMena"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["sidloBanky"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["zahranicniBanka"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["kodSWIFTBIC"].ReadOnly = true;
            ObjDataSet.Tables[0].Columns["adresaBanky"].ReadOnly = true;
        }
        /// <summary>
        /// All properties follow one pattern. The getter returns the field only when IsAccessRead
        /// allows the named column, and otherwise returns the type's AccessDeny value. The setter
        /// silently drops the value when IsAccessWrite refuses, so a denied write gives the caller
        /// no error.
        /// </summary>
        public DBString Ucet
        {
            get
            {
                if (base.IsAccessRead("ucet"))
                {
                    return ucet;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("ucet"))
                {
                    ucet = value;
                }
            }
        }
        /// <summary>
        /// Checked under its own column name, ucetIBAN, independently of ucet, so access to one
        /// account form says nothing about the other.
        /// </summary>
        public DBString UcetIBAN
        {
            get
            {
                if (base.IsAccessRead("ucetIBAN"))
                {
                    return ucetIBAN;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("ucetIBAN"))
                {
                    ucetIBAN = value;
                }
            }
        }
        public DBString SpecSymbol
        {
            get
            {
                if (base.IsAccessRead("specSymbol"))
                {
                    return specSymbol;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("specSymbol"))
                {
                    specSymbol = value;
                }
            }
        }
        public DBString VarSymbol
        {
            get
            {
                if (base.IsAccessRead("varSymbol"))
                {
                    return varSymbol;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("varSymbol"))
                {
                    varSymbol = value;
                }
            }
        }
        /// <summary>
        /// Holds the flag that ExistHeadAccount tests as hlavniUcet=1; a denied read gives
        /// DBBool.AccessDeny, not false.
        /// </summary>
        public DBBool HlavniUcet
        {
            get
            {
                if (base.IsAccessRead("hlavniUcet"))
                {
                    return hlavniUcet;
                }
                else
                {
                    return DBBool.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("hlavniUcet"))
                {
                    hlavniUcet = value;
                }
            }
        }
        public DBString Poznamka
        {
            get
            {
                if (base.IsAccessRead("poznamka"))
                {
                    return poznamka;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("poznamka"))
                {
                    poznamka = value;
                }
            }
        }
        public DBString CObjectName
        {
            get
            {
                if (base.IsAccessRead("cObjectName"))
                {
                    return cObjectName;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cObjectName"))
                {
                    cObjectName = value;
                }
            }
        }
        /// <summary>
        /// Changing this id does not touch the bank columns locked in SetReadonlyColumns; the
        /// setter only replaces the field.
        /// </summary>
        public DBGuid CBanka_id
        {
            get
            {
                if (base.IsAccessRead("cBanka_id"))
                {
                    return cBanka_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cBanka_id"))
                {
                    cBanka_id = value;
                }
            }
        }
        /// <summary>
        /// The owner id that ExistHeadAccount matches against its cPartner_id argument.
        /// </summary>
        public DBGuid IdObjektu
        {
            get
            {
                if (base.IsAccessRead("idObjektu"))
                {
                    return idObjektu;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("idObjektu"))
                {
                    idObjektu = value;
                }
            }
        }
        public DBGuid CMena_id
        {
            get
            {
                if (base.IsAccessRead("cMena_id"))
                {
                    return cMena_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cMena_id"))
                {
                    cMena_id = value;
                }
            }
        }
        /// <summary>
        /// PlatnostOd and PlatnostDo are read and saved as two independent values; the class keeps
        /// no ordering rule between them.
        /// </summary>
        public DBDateTime PlatnostOd
        {
            get
            {
                if (base.IsAccessRead("platnostOd"))
                {
                    return platnostOd;
                }
                else
                {
                    return DBDateTime.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("platnostOd"))
                {
                    platnostOd = value;
                }
            }
        }
        /// <summary>
        /// A denied read returns DBDateTime.AccessDeny rather than the stored end value.
        /// </summary>
        public DBDateTime PlatnostDo
        {
            get
            {
                if (base.IsAccessRead("platnostDo"))
                {
                    return platnostDo;
                }
                else
                {
                    return DBDateTime.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("platnostDo"))
                {
                    platnostDo = value;
                }
            }
        }

    }
}
