/*
 * Stores the amounts of one year of a balance row in the _eBilanceRoky table and links them to
 * their cBilance through eBilance_id. Fields load from the row as text and save through each
 * wrapper's Value. Each property checks access by column name. cBilance.ServerSave sets the link
 * and saves these rows, and its VynulujNepouzite clears Castka or Skutecnost depending on Rok.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Částky jednoho roku řádku bilance projektu (cBilance): plán (Castka), skutečnost a částka
    /// řídicí dokumentace.
    /// </summary>
    [Serializable]
    public class cBilanceRoky : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private DBGuid eBilance_id;
        private DBInt rok;
        private DBDecimal castka;
        private DBDecimal skutecnost;
        private DBDecimal dokumentace;

        public cBilanceRoky(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eBilanceRoky"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Like cBilance, every column is read as text, so a null cell goes through the
            // wrapper's string conversion as an empty string.
            eBilance_id = dr["eBilance_id"].ToString();
            rok = dr["rok"].ToString();
            castka = dr["castka"].ToString();
            skutecnost = dr["skutecnost"].ToString();
            dokumentace = dr["dokumentace"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["eBilance_id"] = eBilance_id.Value;
            dr["rok"] = rok.Value;
            dr["castka"] = castka.Value;
            dr["skutecnost"] = skutecnost.Value;
            dr["dokumentace"] = dokumentace.Value;
        }

        /// <summary>
        /// Set by cBilance.ServerSave just before this year is saved, overwriting any earlier
        /// value.
        /// </summary>
        public DBGuid EBilance_id
        {
            set { if (IsAccessWrite("eBilance_id")) eBilance_id = value; }
            get { return IsAccessRead("eBilance_id") ? eBilance_id : DBGuid.AccessDeny; }
        }
        /// <summary>
        /// Compared with cBilance.AktualniRok: a year before it keeps only Skutecnost, and later
        /// years keep only Castka.
        /// </summary>
        public DBInt Rok
        {
            set { if (IsAccessWrite("rok")) rok = value; }
            get { return IsAccessRead("rok") ? rok : DBInt.AccessDeny; }
        }
        public DBDecimal Castka
        {
            set { if (IsAccessWrite("castka")) castka = value; }
            get { return IsAccessRead("castka") ? castka : DBDecimal.AccessDeny; }
        }
        public DBDecimal Skutecnost
        {
            set { if (IsAccessWrite("skutecnost")) skutecnost = value; }
            get { return IsAccessRead("skutecnost") ? skutecnost : DBDecimal.AccessDeny; }
        }
        public DBDecimal Dokumentace
        {
            set { if (IsAccessWrite("dokumentace")) dokumentace = value; }
            get { return IsAccessRead("dokumentace") ? dokumentace : DBDecimal.AccessDeny; }
        }
    }
}
