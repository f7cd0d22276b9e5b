/*
 * Stores the finance ministry consent for a control documentation in the
 * _eRidiciDokumentaceSouhlasMF SQL object, linked to its parent through eRidiciDokumentace_id. The
 * load hook converts each column from its string form into a field, the save hook writes each
 * field's Value back into the same column, and the public properties gate every read and write
 * through IsAccessRead and IsAccessWrite keyed by the column name.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Souhlas ministerstva financí k řídicí dokumentaci: číslo a datum schválení MF.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceSouhlasMF : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private DBGuid eRidiciDokumentace_id;
        private DBString cisloMF;
        private DBDateTime datumSchvaleni;

        public cRidiciDokumentaceSouhlasMF(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentaceSouhlasMF"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            eRidiciDokumentace_id = dr["eRidiciDokumentace_id"].ToString();
            cisloMF = dr["cisloMF"].ToString();
            // The date goes through an explicit cast from the cell's text to DBDateTime; a NULL
            // cell reaches that cast as an empty string, because DBNull.ToString returns
            // String.Empty.
            datumSchvaleni = (DBDateTime)dr["datumSchvaleni"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
            dr["cisloMF"] = cisloMF.Value;
            dr["datumSchvaleni"] = datumSchvaleni.Value;
        }

        public DBGuid ERidiciDokumentace_id
        {
            set { if (IsAccessWrite("eRidiciDokumentace_id")) eRidiciDokumentace_id = value; }
            get { return IsAccessRead("eRidiciDokumentace_id") ? eRidiciDokumentace_id : DBGuid.AccessDeny; }
        }
        public DBString CisloMF
        {
            set { if (IsAccessWrite("cisloMF")) cisloMF = value; }
            get { return IsAccessRead("cisloMF") ? cisloMF : DBString.AccessDeny; }
        }
        public DBDateTime DatumSchvaleni
        {
            // A denied write is dropped without error, and a denied read returns
            // DBDateTime.AccessDeny instead of the stored date.
            set { if (IsAccessWrite("datumSchvaleni")) datumSchvaleni = value; }
            get { return IsAccessRead("datumSchvaleni") ? datumSchvaleni : DBDateTime.AccessDeny; }
        }
    }
}
