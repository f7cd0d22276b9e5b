/*
 * Holds one balance row of a steering documentation in nineteen columns. Each column is kept in a
 * private field and mapped by hand through the two MDA hooks, which read and write the same
 * columns in the same order. Loading converts each column from its string form, and saving writes
 * each field's Value. Every column has a public property that checks read and write access by
 * column name, while the hooks bypass those checks.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Řádek bilance v řídicí dokumentaci: kódy řádku a třídění, závaznost s limity a částky roku
    /// dokumentace (CastkaR) a pěti následujících (CastkaR1..R5).
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceBilance : CYVETO.EDS.Base.cIsprofinCommunication
    {
        /// <summary>
        /// Key linking this row to its steering-documentation record.
        /// </summary>
        private DBGuid eRidiciDokumentace_id;
        private DBGuid eBilance_id;
        private DBGuid eKodyRadku_id;
        private DBString kodRadku;
        private DBString kodDruhoveTrideni;
        private DBString spolufinancovani;
        private DBString ucelovyZnak;
        private DBGuid cRSPKodyUcel_id;
        private DBGuid cRSPKodyZdroj_id;
        private DBGuid eKodyOdvetvoveTrideni_id;
        private DBString zavaznost;
        /// <summary>
        /// Lower and upper limit that go with zavaznost. Nothing in this class checks that the
        /// amounts stay between them or that min is not above max.
        /// </summary>
        private DBDecimal minHodnota;
        private DBDecimal maxHodnota;
        /// <summary>
        /// castkaR is the amount for the documentation year, and castkaR1 to castkaR5 are the five
        /// years after it. They are separate fields, not an array, so each year has its own column,
        /// its own property and its own line in both hooks.
        /// </summary>
        private DBDecimal castkaR;
        private DBDecimal castkaR1;
        private DBDecimal castkaR2;
        private DBDecimal castkaR3;
        private DBDecimal castkaR4;
        private DBDecimal castkaR5;

        public cRidiciDokumentaceBilance(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentaceBilance"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Every value goes through ToString and the field type's conversion from string. Example:
        /// a NULL in castkaR5 comes in as DBNull, ToString gives "", and that empty text is what
        /// the DBDecimal conversion receives.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            eRidiciDokumentace_id = dr["eRidiciDokumentace_id"].ToString();
            eBilance_id = dr["eBilance_id"].ToString();
            eKodyRadku_id = dr["eKodyRadku_id"].ToString();
            kodRadku = dr["kodRadku"].ToString();
            kodDruhoveTrideni = dr["kodDruhoveTrideni"].ToString();
            spolufinancovani = dr["spolufinancovani"].ToString();
            ucelovyZnak = dr["ucelovyZnak"].ToString();
            cRSPKodyUcel_id = dr["cRSPKodyUcel_id"].ToString();
            cRSPKodyZdroj_id = dr["cRSPKodyZdroj_id"].ToString();
            eKodyOdvetvoveTrideni_id = dr["eKodyOdvetvoveTrideni_id"].ToString();
            zavaznost = dr["zavaznost"].ToString();
            minHodnota = dr["minHodnota"].ToString();
            maxHodnota = dr["maxHodnota"].ToString();
            castkaR = dr["castkaR"].ToString();
            castkaR1 = dr["castkaR1"].ToString();
            castkaR2 = dr["castkaR2"].ToString();
            castkaR3 = dr["castkaR3"].ToString();
            castkaR4 = dr["castkaR4"].ToString();
            castkaR5 = dr["castkaR5"].ToString();
        }

        /// <summary>
        /// Writes the Value of each of the nineteen fields to the column of the same name. Adding a
        /// column means adding a field, a line here, a line in the load hook and a property, all
        /// with the same spelling of the column name.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
            dr["eBilance_id"] = eBilance_id.Value;
            dr["eKodyRadku_id"] = eKodyRadku_id.Value;
            dr["kodRadku"] = kodRadku.Value;
            dr["kodDruhoveTrideni"] = kodDruhoveTrideni.Value;
            dr["spolufinancovani"] = spolufinancovani.Value;
            dr["ucelovyZnak"] = ucelovyZnak.Value;
            dr["cRSPKodyUcel_id"] = cRSPKodyUcel_id.Value;
            dr["cRSPKodyZdroj_id"] = cRSPKodyZdroj_id.Value;
            dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
            dr["zavaznost"] = zavaznost.Value;
            dr["minHodnota"] = minHodnota.Value;
            dr["maxHodnota"] = maxHodnota.Value;
            dr["castkaR"] = castkaR.Value;
            dr["castkaR1"] = castkaR1.Value;
            dr["castkaR2"] = castkaR2.Value;
            dr["castkaR3"] = castkaR3.Value;
            dr["castkaR4"] = castkaR4.Value;
            dr["castkaR5"] = castkaR5.Value;
        }

        /// <summary>
        /// All nineteen properties follow one pattern. A refused write is dropped silently and the
        /// field keeps its old value, and a refused read returns the type's AccessDeny value. The
        /// column name string is the key for both checks.
        /// </summary>
        public DBGuid ERidiciDokumentace_id
        {
            set { if (IsAccessWrite("eRidiciDokumentace_id")) eRidiciDokumentace_id = value; }
            get { return IsAccessRead("eRidiciDokumentace_id") ? eRidiciDokumentace_id : DBGuid.AccessDeny; }
        }
        public DBGuid EBilance_id
        {
            set { if (IsAccessWrite("eBilance_id")) eBilance_id = value; }
            get { return IsAccessRead("eBilance_id") ? eBilance_id : DBGuid.AccessDeny; }
        }
        public DBGuid EKodyRadku_id
        {
            set { if (IsAccessWrite("eKodyRadku_id")) eKodyRadku_id = value; }
            get { return IsAccessRead("eKodyRadku_id") ? eKodyRadku_id : DBGuid.AccessDeny; }
        }
        public DBString KodRadku
        {
            set { if (IsAccessWrite("kodRadku")) kodRadku = value; }
            get { return IsAccessRead("kodRadku") ? kodRadku : DBString.AccessDeny; }
        }
        public DBString KodDruhoveTrideni
        {
            set { if (IsAccessWrite("kodDruhoveTrideni")) kodDruhoveTrideni = value; }
            get { return IsAccessRead("kodDruhoveTrideni") ? kodDruhoveTrideni : DBString.AccessDeny; }
        }
        public DBString Spolufinancovani
        {
            set { if (IsAccessWrite("spolufinancovani")) spolufinancovani = value; }
            get { return IsAccessRead("spolufinancovani") ? spolufinancovani : DBString.AccessDeny; }
        }
        public DBString UcelovyZnak
        {
            set { if (IsAccessWrite("ucelovyZnak")) ucelovyZnak = value; }
            get { return IsAccessRead("ucelovyZnak") ? ucelovyZnak : DBString.AccessDeny; }
        }
        public DBGuid CRSPKodyUcel_id
        {
            set { if (IsAccessWrite("cRSPKodyUcel_id")) cRSPKodyUcel_id = value; }
            get { return IsAccessRead("cRSPKodyUcel_id") ? cRSPKodyUcel_id : DBGuid.AccessDeny; }
        }
        public DBGuid CRSPKodyZdroj_id
        {
            set { if (IsAccessWrite("cRSPKodyZdroj_id")) cRSPKodyZdroj_id = value; }
            get { return IsAccessRead("cRSPKodyZdroj_id") ? cRSPKodyZdroj_id : DBGuid.AccessDeny; }
        }
        public DBGuid EKodyOdvetvoveTrideni_id
        {
            set { if (IsAccessWrite("eKodyOdvetvoveTrideni_id")) eKodyOdvetvoveTrideni_id = value; }
            get { return IsAccessRead("eKodyOdvetvoveTrideni_id") ? eKodyOdvetvoveTrideni_id : DBGuid.AccessDeny; }
        }
        public DBString Zavaznost
        {
            set { if (IsAccessWrite("zavaznost")) zavaznost = value; }
            get { return IsAccessRead("zavaznost") ? zavaznost : DBString.AccessDeny; }
        }
        /// <summary>
        /// Example: if IsAccessRead("minHodnota") is false, MinHodnota yields DBDecimal.AccessDeny.
        /// The loaded limit still sits in the field and is saved unchanged by the save hook.
        /// </summary>
        public DBDecimal MinHodnota
        {
            set { if (IsAccessWrite("minHodnota")) minHodnota = value; }
            get { return IsAccessRead("minHodnota") ? minHodnota : DBDecimal.AccessDeny; }
        }
        public DBDecimal MaxHodnota
        {
            set { if (IsAccessWrite("maxHodnota")) maxHodnota = value; }
            get { return IsAccessRead("maxHodnota") ? maxHodnota : DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// Example: a caller without write access to castkaR sets CastkaR = 100. The assignment is
        /// ignored, no error is raised, and the next save stores the amount that was loaded.
        /// </summary>
        public DBDecimal CastkaR
        {
            set { if (IsAccessWrite("castkaR")) castkaR = value; }
            get { return IsAccessRead("castkaR") ? castkaR : DBDecimal.AccessDeny; }
        }
        public DBDecimal CastkaR1
        {
            set { if (IsAccessWrite("castkaR1")) castkaR1 = value; }
            get { return IsAccessRead("castkaR1") ? castkaR1 : DBDecimal.AccessDeny; }
        }
        public DBDecimal CastkaR2
        {
            set { if (IsAccessWrite("castkaR2")) castkaR2 = value; }
            get { return IsAccessRead("castkaR2") ? castkaR2 : DBDecimal.AccessDeny; }
        }
        public DBDecimal CastkaR3
        {
            set { if (IsAccessWrite("castkaR3")) castkaR3 = value; }
            get { return IsAccessRead("castkaR3") ? castkaR3 : DBDecimal.AccessDeny; }
        }
        public DBDecimal CastkaR4
        {
            set { if (IsAccessWrite("castkaR4")) castkaR4 = value; }
            get { return IsAccessRead("castkaR4") ? castkaR4 : DBDecimal.AccessDeny; }
        }
        /// <summary>
        /// Last of the six amounts; the hooks map it to castkaR5 in both directions.
        /// </summary>
        public DBDecimal CastkaR5
        {
            set { if (IsAccessWrite("castkaR5")) castkaR5 = value; }
            get { return IsAccessRead("castkaR5") ? castkaR5 : DBDecimal.AccessDeny; }
        }
    }
}
