using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>
    /// Link of a DMS file (cDMSSoubor) to the application record it belongs to (its id and class name), saved with
    /// the file by cDMSSouborSingle; JeSoucastiDokumentu tells whether the file is part of the record's document.
    /// </summary>
    [Serializable()]
    public class cDMSSouborAplikacniEntita : SmallBaseObject
    {
        DBGuid cDMSSoubor_id = null;
        DBGuid cObject_id = null;
        DBString cObject_Name = null;
        DBBool jeSoucastiDokumentu = false;

        private cDMSSouborAplikacniEntita() { }

        public cDMSSouborAplikacniEntita(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cDMSSouborAplikacniEntita"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            cDMSSoubor_id = (DBGuid)dr["cDMSSoubor_id"].ToString();
            cObject_id = (DBGuid)dr["cObject_id"].ToString();
            cObject_Name = (DBString)dr["cObject_Name"].ToString();
            jeSoucastiDokumentu = (DBBool)dr["jeSoucastiDokumentu"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cDMSSoubor_id"] = this.cDMSSoubor_id.Value;
            dr["cObject_id"] = this.cObject_id.Value;
            dr["cObject_Name"] = this.cObject_Name.Value;
            dr["jeSoucastiDokumentu"] = this.jeSoucastiDokumentu.Value;
        }

        public DBGuid CDMSSoubor_id
        {
            get { return cDMSSoubor_id; }
            set { cDMSSoubor_id = value; }
        }

        public DBGuid CObject_id
        {
            get { return cObject_id; }
            set { cObject_id = value; }
        }

        public DBString CObject_Name
        {
            get { return cObject_Name; }
            set { cObject_Name = value; }
        }

        public DBBool JeSoucastiDokumentu
        {
            get { return jeSoucastiDokumentu; }
            set { jeSoucastiDokumentu = value; }
        }
    }
}
