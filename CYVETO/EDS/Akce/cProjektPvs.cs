/*
 * Holds one PVS assignment of a project: the project key, the year and the activity code key.
 * These are mapped by hand through the two MDA hooks into private fields and exposed through
 * access-checked properties.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Zařazení projektu do programového výdaje státu (PVS) na rok s kódem činnosti
    /// (tabulka isp_eProjektPvs); zakládá ho frmProjektPvsNovy přes cProjektPvsSingl.
    /// </summary>
    [Serializable]
    public class cProjektPvs : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private DBGuid eProjekt_id;
        private DBInt rok;
        private DBGuid eKodyCinnost_id;

        public cProjektPvs(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eProjektPvs"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Values arrive as strings and rely on the field types' conversion from string; a NULL
        /// column gives DBNull, whose ToString is empty.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            eProjekt_id = dr["eProjekt_id"].ToString();
            rok = dr["rok"].ToString();
            eKodyCinnost_id = dr["eKodyCinnost_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The hooks read the fields directly, so the access checks on the properties do not
            // limit what is saved.
            dr["eProjekt_id"] = eProjekt_id.Value;
            dr["rok"] = rok.Value;
            dr["eKodyCinnost_id"] = eKodyCinnost_id.Value;
        }

        public DBGuid EProjekt_id
        {
            // A refused write is ignored silently, and a refused read yields AccessDeny instead of
            // the stored value.
            set { if (IsAccessWrite("eProjekt_id")) eProjekt_id = value; }
            get { return IsAccessRead("eProjekt_id") ? eProjekt_id : DBGuid.AccessDeny; }
        }
        public DBInt Rok
        {
            set { if (IsAccessWrite("rok")) rok = value; }
            get { return IsAccessRead("rok") ? rok : DBInt.AccessDeny; }
        }
        public DBGuid EKodyCinnost_id
        {
            set { if (IsAccessWrite("eKodyCinnost_id")) eKodyCinnost_id = value; }
            get { return IsAccessRead("eKodyCinnost_id") ? eKodyCinnost_id : DBGuid.AccessDeny; }
        }
    }
}
