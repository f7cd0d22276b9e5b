/*
 * Holds the raw bytes of one attachment file as a single column, mapped by hand through the two
 * MDA hooks.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Obsah souboru přílohy projektu (tabulka isp_ePrilohaDokument), na který ukazuje cPriloha.EPrilohaDokument_id.
    /// </summary>
    [Serializable]
    public class cPrilohaDokument : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private byte[] dokument;

        public cPrilohaDokument(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_ePrilohaDokument"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The as-cast gives null for DBNull or for any value that is not a byte array.
            dokument = dr["dokument"] as byte[];
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // A null array is stored as DBNull, so the column becomes NULL rather than an empty
            // value.
            dr["dokument"] = dokument == null ? (object)DBNull.Value : dokument;
        }

        public byte[] Dokument
        {
            get { return dokument; }
            set { dokument = value; }
        }
    }
}
