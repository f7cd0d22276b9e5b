/*
 * Keeps one kod_vp code with a short description, a full description and a validity range in the
 * _KodyVp data-store object. The codes form two levels: one-character parent codes and
 * four-character child codes whose first character names the parent. ServerSave accepts only codes
 * of length 1 or 4, and saves a four-character code only when its parent row exists. All of this
 * runs inside a transaction that rolls back and rethrows on failure. ServerHardDelete loads the
 * record first and refuses to delete a one-character code while any four-character code still
 * starts with it.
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
    public class cKodVp: cIsprofinCommunication
    {
        #region Fields

        /// <summary>
        /// Must be 1 or 4 characters long when saved. The first character of a 4-character code is
        /// its parent code.
        /// </summary>
        private DBString kod_vp;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodVp(DBGuid sId)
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
                return "_KodyVp";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Reads only the first row of the first table. A null column arrives as an empty
            // string because DBNull.ToString() returns one.
            DataSet ds = this.LoadDataset(Guid);

            // The short description is loaded from the popis column.
            this.kod_vp = ds.Tables[0].Rows[0]["kod_vp"].ToString();
            this.popis = ds.Tables[0].Rows[0]["popis"].ToString();
            this.plny_popis = ds.Tables[0].Rows[0]["plny_popis"].ToString();
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            this.platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            
        }


        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {
            try //Abychom v případě Erroru udělali RollBack
            {
                this.BeginTransaction();

                // Lengths other than 1 and 4, e.g. 2 or 3, are rejected before any query runs. The
                // exception is caught below and rolls the transaction back.
                if (kod_vp.Length != 4 && kod_vp.Length !=1)
                {
                    throw new OnlyMessageBoxException("Kód muže být pouze 1 nebo 4 místný");
                }

                bool ulozit = true;

                //Kontrola, zda je v databázi 1-místný kód, pokud jse vkládán kód 4-místný. Jinak se kód neuloží.
                if (kod_vp.Length == 4)
                {
                    // Counts rows whose kod_vp equals the first character of the new code; e.g.
                    // 1234 needs a stored row with kod_vp 1. An apostrophe in that character is
                    // doubled for the SQL literal.
                    int num_of_cols = CYVETODataCommunication.GetResultRowCountFromDataStore(SQLObjectName, this.SessionId, where: " kod_vp='" + ((string)kod_vp.Value)[0].ToString().Replace("'", "''") + "' ");
                    if (num_of_cols == 0)
                    {
                        // With no parent row the code is not saved, and the else branch below
                        // throws.
                        ulozit = false;
                    }
                }

                // One-character codes skip the parent lookup, so they always take this branch.
                if (ulozit)
                {
                    DataSet ds = this.FillEmpty();
   
                    DataRow dr = ds.Tables[0].Rows[0];
                    dr["kod_vp"] = kod_vp.Value;
                    // The short description is written from the Popis property.
                    dr["popis"] = popis.Value;
                    dr["plny_popis"] = plny_popis.Value;
                    dr["platnostOd"] = platnostOd.Value;
                    dr["platnostDo"] = platnostDo.Value;                

                    this.SaveDataSet(ds);
                }
                else
                {
                    // Thrown inside the try, so the transaction opened above is rolled back before
                    // the message reaches the caller.
                    throw new OnlyMessageBoxException("Neexistuje nadřízený kód");
                }
                this.CommitTransaction();
            }
            catch  
            {
                this.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Smazání záznamu
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            // Loaded before the transaction begins, so kod_vp holds the stored code for the child
            // check. A failure here propagates without a rollback because no transaction is open
            // yet.
            this.ServerLoad(guid);

            bool smaz = true;

            try
            {
                this.BeginTransaction();
                //Kontrola, zda je v databázi 1-místný kód. Pokud jo, nemaze se.
                if (kod_vp.ToString().Trim().Length == 1)
                {
                    // The stored code is trimmed first, so padding does not hide a one-character
                    // code. The query counts four-character codes whose first character matches;
                    // e.g. deleting 1 is refused while 1234 exists.
                    int num_of_cols = CYVETODataCommunication.GetResultRowCountFromDataStore(SQLObjectName, this.SessionId, where: " len(kod_vp) = 4 and left(kod_vp, 1) = '" + ((string)kod_vp.Value).Trim().Replace("'", "''") + "' ");
                    if (num_of_cols != 0)
                    {
                        smaz = false;
                    }
                }

                // Four-character codes and one-character codes without children reach
                // base.ServerHardDelete, called between BeginTransaction and CommitTransaction.
                if (smaz)
                {
                    base.ServerHardDelete(guid);
                }
                else
                {
                    // Thrown inside the try, so the open transaction is rolled back and nothing is
                    // deleted.
                    throw new OnlyMessageBoxException("Existuje podřízený kód");
                }
                this.CommitTransaction();
            }
            catch  
            {
                this.RollbackTransaction();
                throw;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property kod_vp
        /// </summary>
        public DBString Kod_vp
        {
            get
            {
                if (IsAccessRead("kod_vp"))
                {
                    return this.kod_vp;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                // A write without access is ignored, so ServerSave then validates whatever kod_vp
                // held before.
                if (IsAccessWrite("kod_vp"))
                {
                    kod_vp = value;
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
        /// Property Plný popis
        /// </summary>
        public DBString Plny_popis
        {
            get
            {
                if (IsAccessRead("plny_popis"))
                {
                    return this.plny_popis;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (IsAccessWrite("plny_popis"))
                {
                    plny_popis = value;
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
