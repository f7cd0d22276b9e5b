/*
 * Shared base for the goal, indicator, parameter and schedule items: it marks them as modelled
 * objects and maps the one column eRidiciDokumentace_id to an access-checked DBGuid, while each
 * subclass supplies only SQLObjectName.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Položka řídicí dokumentace (cíl, indikátor, parametr, termín): záznam vázaný na řídicí dokumentaci.
    /// </summary>
    [Serializable]
    public abstract class cRidiciDokumentacePolozka : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private DBGuid eRidiciDokumentace_id;

        protected cRidiciDokumentacePolozka(DBGuid sId)
            : base(sId)
        {
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Load and save use the field directly, so the property's access checks never block
        /// persisting the link.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            eRidiciDokumentace_id = dr["eRidiciDokumentace_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
        }

        public DBGuid ERidiciDokumentace_id
        {
            set { if (IsAccessWrite("eRidiciDokumentace_id")) eRidiciDokumentace_id = value; }
            get { return IsAccessRead("eRidiciDokumentace_id") ? eRidiciDokumentace_id : DBGuid.AccessDeny; }
        }
    }
}
