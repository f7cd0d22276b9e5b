/*
 * Maps one row of the _eKodyFunkceStatuPoznamka object onto three typed fields: a sequence number,
 * a note and a parent id. ServerLoad copies the loaded row into the fields. ServerSave writes them
 * into an empty row from FillEmpty and hands the dataset to SaveDataSet. Every property read and
 * write goes through a per-column access check.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky.Old
{
    [Serializable]
    public class cKodyFunkceStatuPoznamka : cIsprofinCommunication
    {
        DBInt poradoveCislo;
        DBString poznamka;
        DBGuid eKodyFunkceStatu_ID;
        public cKodyFunkceStatuPoznamka(DBGuid sId)
            : base(sId)
        {
        }
        public override string SQLObjectName
        {
            get { return "_eKodyFunkceStatuPoznamka"; }
        }
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Only the first row of the first table is read, so the given id must match a record.
            // Each value goes through its string form before the typed cast.
            this.ID= ds.Tables[0].Rows[0]["id"].ToString();
            poradoveCislo = (DBInt) ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
            poznamka = (DBString) ds.Tables[0].Rows[0]["poznamka"].ToString();
            eKodyFunkceStatu_ID = (DBGuid) ds.Tables[0].Rows[0]["eKodyFunkceStatu_ID"].ToString();
        }
        public override void ServerSave()
        {
            // FillEmpty provides the row to fill; its columns must carry the same names that
            // ServerLoad reads.
            DataSet DS = FillEmpty();
            DataRow Row = DS.Tables[0].Rows[0];
            Row["poradoveCislo"] = poradoveCislo.Value;
            Row["poznamka"] = poznamka.Value;
            Row["eKodyFunkceStatu_ID"] = eKodyFunkceStatu_ID.Value;
            SaveDataSet(DS);
        }
        
        public DBInt PoradoveCislo
        {
            // Without read rights the caller gets the type's AccessDeny value instead of the
            // stored one.
            get { if (IsAccessRead("poradoveCislo")) return poradoveCislo; else return DBInt.AccessDeny; }
            // A denied write is ignored without an error, and the field keeps its old value.
            set { if (IsAccessWrite("poradoveCislo")) poradoveCislo = value; }
        }
        public DBString Poznamka
        {
            get { if (IsAccessRead("poznamka")) return poznamka; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("poznamka")) poznamka = value; }
        }
        public DBGuid EKodyFunkceStatu_ID
        {
            get { if (IsAccessRead("eKodyFunkceStatu_ID")) return eKodyFunkceStatu_ID; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("eKodyFunkceStatu_ID")) eKodyFunkceStatu_ID = value; }
        }
    }
    
}
