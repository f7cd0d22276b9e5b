/*
 * Holds a stored login and its password hash as a historic object kept in the cPassword table,
 * with history under cPasswordHistorie. ServerLoad fills both fields from the loaded row.
 * ServerSave writes them into a row from FillEmpty. Both work on the fields directly, so they skip
 * the access checks the public properties apply.
 */
using System;
using System.Data;

using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    public class cPasswordHash : SmallHistoricObject
    {
        public cPasswordHash(DBGuid sId)
            : base(sId)
        {
        }

        #region VLASTNOSTI

        private DBString login;

        private DBString hesloHash;
                
        #endregion

        #region PROPERTY

        public DBString Login
        {
            get
            {
                // Reads are guarded by the "login" access right. A denied read returns
                // DBString.AccessDeny instead of the value, and a denied write is silently
                // ignored.
                if (IsAccessRead("login") ) return this.login; else return DBString.AccessDeny;
            }
            set 
            {
                if (IsAccessWrite("login")) this.login = value; 
            }
        }
        public DBString HesloHash
        {
            get
            {
                // The hash is guarded by the access key "heslo", which matches its column name
                // rather than the field name.
                if (IsAccessRead("heslo")) return this.hesloHash; else return DBString.AccessDeny;
            }
            set 
            {
                if (IsAccessWrite("heslo")) this.hesloHash = value; 
            }
        }


        #endregion

        #region POVINNÉ FUNKCE A PROPERTY SmallHistoricObject
     
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Only the first row of the first table is read, so an empty result throws here when
            // the row is indexed.
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.login = ds.Tables[0].Rows[0]["login"].ToString();
            this.hesloHash = ds.Tables[0].Rows[0]["heslo"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = FillEmpty();
            DataRow row = ds.Tables[0].Rows[0];

            row["login"] = this.login.Value;
            row["heslo"] = this.hesloHash.Value;

            SaveDataSet(ds);
        }

        public override string SQLObjectNameOfHistory
        {
            get { return "cPasswordHistorie"; }
        }

        public override string SQLObjectName
        {
            get { return "cPassword"; }
        }

        #endregion

    }
}
