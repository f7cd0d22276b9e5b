/*
 * Maps one attachment row, holding a parent report id plus an original and a stored file name, to
 * typed fields and back. ServerLoad fills the fields from the row for an id, and ServerSave writes
 * them into the row from FillEmpty and calls SaveDataSet. The properties guard each field with a
 * per-column access check.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using CYVETO.Sys.Data;

namespace CYVETO.MileRio
{
    [System.Serializable()]
    public class cHlPriloha : SmallBaseObject
    {
        #region private proměnnné
        private DBGuid cHlUradovaHL_id;

        private DBString puvodniNazevPrilohy;
        private DBString nazevPrilohy;


        #endregion


        public cHlPriloha(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get
            {
                return "cHlPriloha";
            }
        }


        /// <summary>
        /// Reads row 0 without checking the row count, so an id with no row throws an index
        /// exception instead of clearing the fields.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ObjDataSet = LoadDataset(Guid);

            ID = ObjDataSet.Tables[0].Rows[0]["id"].ToString();

            this.cHlUradovaHL_id = ObjDataSet.Tables[0].Rows[0]["cHlUradovaHL_id"].ToString();
            this.nazevPrilohy = ObjDataSet.Tables[0].Rows[0]["nazevPrilohy"].ToString();
            this.puvodniNazevPrilohy = ObjDataSet.Tables[0].Rows[0]["puvodniNazevPrilohy"].ToString();
        }



        #region serverside metody

        public override void ServerSave()
        {

            DataSet ObjDataSet = FillEmpty();


            DataRow rr = ObjDataSet.Tables[0].Rows[0];
            // The column cUzel_id_Zadani is locked before the row is filled; this class writes
            // nothing to it.
            ObjDataSet.Tables[0].Columns["cUzel_id_Zadani"].ReadOnly = true;

            // All three fields must be non-null here, since .Value is read on each one; the id
            // column is not written by this method.
            rr["cHlUradovaHL_id"] = this.cHlUradovaHL_id.Value;
            rr["nazevPrilohy"] = this.nazevPrilohy.Value;
            rr["puvodniNazevPrilohy"] = this.puvodniNazevPrilohy.Value;

            this.SaveDataSet(ObjDataSet);

        }

        #endregion



        #region public properties


        /// <summary>
        /// Links the attachment to its report; DeleteHotline selects attachments by this column.
        /// </summary>
        public DBGuid CHlUradovaHL_id
        {
            get
            {
                if (base.IsAccessRead("cHlUradovaHL_id"))
                {
                    return cHlUradovaHL_id;
                }
                else
                {
                    return DBGuid.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("cHlUradovaHL_id"))
                {
                    cHlUradovaHL_id = value;
                }
            }
        }


        /// <summary>
        /// Kept separate from NazevPrilohy; DeleteHotline removes the disk file by NazevPrilohy,
        /// not by this original name.
        /// </summary>
        public DBString PuvodniNazevPrilohy
        {
            get
            {
                if (base.IsAccessRead("puvodniNazevPrilohy"))
                {
                    return puvodniNazevPrilohy;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("puvodniNazevPrilohy"))
                {
                    puvodniNazevPrilohy = value;
                }
            }
        }
        public DBString NazevPrilohy
        {
            get
            {
                if (base.IsAccessRead("nazevPrilohy"))
                {
                    return nazevPrilohy;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                if (base.IsAccessWrite("nazevPrilohy"))
                {
                    nazevPrilohy = value;
                }
            }
        }

        #endregion
    }

}
