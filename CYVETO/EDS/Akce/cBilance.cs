/*
 * Represents one balance row of a project, stored in the _eBilance table, together with in-memory
 * year rows that are saved with it. Loading reads every column as text into wrapper fields; saving
 * writes each wrapper's Value back into the row. Year rows are attached only through AddRok, and
 * VynulujNepouzite compares their years with AktualniRok to clear the amount each year does not
 * use. ServerSave stores the row first and then its years, each pointing to this row's ID. Every
 * public property checks access by column name: a denied read returns AccessDeny, and a denied
 * write is ignored without an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Řádek bilance projektu (investiční nebo neinvestiční podle kódu řádku) s třídicími kódy a
    /// limity; jeho roky (cBilanceRoky) se přidávají přes AddRok a ukládají se s ním.
    /// </summary>
    [Serializable]
    public class cBilance : CYVETO.EDS.Base.cIsprofinCommunication
    {
        /// <summary>
        /// Wrapper fields, one per column of _eBilance with the same name; they are filled from
        /// text on load and written back through Value on save.
        /// </summary>
        private DBGuid eProjekt_id;
        private DBGuid eKodyRadku_id;
        private DBGuid eKodyDruhoveTrideni_id;
        private DBGuid eKodyUcelovyZnak_id;
        private DBGuid cRSPKodyUcel_id;
        private DBGuid cRSPKodyZdroj_id;
        private DBGuid eKodyOdvetvoveTrideni_id;
        private DBString spolufinancovani;
        private DBDecimal skutecnostProjektu;
        private DBDecimal prevodDoAgregace;
        private DBDecimal odvodDoSR;
        private DBString nnpv;
        private DBString zavaznost;
        private DBDecimal minHodnota;
        private DBDecimal maxHodnota;

        /// <summary>
        /// Filled only by AddRok; nothing in this class loads the years from storage, so a freshly
        /// loaded row has an empty list.
        /// </summary>
        private List<cBilanceRoky> roky = new List<cBilanceRoky>();

        /// <summary>
        /// Aktuální rok: roky před ním nesou skutečnost, od něj dál plán (viz VynulujNepouzite).
        /// </summary>
        public int AktualniRok;

        /// <summary>
        /// The constructor argument is passed straight to the base class, and LoadToList supplies
        /// the session id here.
        /// </summary>
        public cBilance(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eBilance"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Uses a throwaway instance only to reach the generic base load; the optional where clause
        /// and provider parameters are passed on unchanged.
        /// </summary>
        public static List<cBilance> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cBilance(sId).LoadToList<cBilance>(_where, _addp);
        }

        public void AddRok(cBilanceRoky rok)
        {
            roky.Add(rok);
        }

        /// <summary>
        /// U přidaných roků vynuluje částku, kterou rok nepoužívá: před aktuálním rokem plán,
        /// od aktuálního roku skutečnost.
        /// </summary>
        public void VynulujNepouzite()
        {
            // With AktualniRok set to Y, a year Y−1 loses its plan amount (Castka becomes 0) and
            // years Y and Y+1 lose their actual amount. If AktualniRok is left at 0, every
            // non-negative year loses its actual amount.
            foreach (cBilanceRoky rok in roky)
            {
                if (rok.Rok < AktualniRok)
                    rok.Castka = 0m;
                else
                    rok.Skutecnost = 0m;
            }
        }

        /// <summary>
        /// Uloží řádek a pak jeho přidané roky s odkazem na něj.
        /// </summary>
        public override void ServerSave()
        {
            // The row is saved first, so that the referenced row is stored before its years.
            base.ServerSave();
            foreach (cBilanceRoky rok in roky)
            {
                // Each year is pointed at this row's ID just before saving, so years added before
                // that ID is final still get the right reference.
                rok.EBilance_id = ID;
                rok.ServerSave();
            }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column is read through ToString, so a null cell arrives as an empty string and
            // the wrapper's string conversion decides its value; a column missing from the row
            // makes the indexer throw.
            eProjekt_id = dr["eProjekt_id"].ToString();
            eKodyRadku_id = dr["eKodyRadku_id"].ToString();
            eKodyDruhoveTrideni_id = dr["eKodyDruhoveTrideni_id"].ToString();
            eKodyUcelovyZnak_id = dr["eKodyUcelovyZnak_id"].ToString();
            cRSPKodyUcel_id = dr["cRSPKodyUcel_id"].ToString();
            cRSPKodyZdroj_id = dr["cRSPKodyZdroj_id"].ToString();
            eKodyOdvetvoveTrideni_id = dr["eKodyOdvetvoveTrideni_id"].ToString();
            spolufinancovani = dr["spolufinancovani"].ToString();
            skutecnostProjektu = dr["skutecnostProjektu"].ToString();
            prevodDoAgregace = dr["prevodDoAgregace"].ToString();
            odvodDoSR = dr["odvodDoSR"].ToString();
            nnpv = dr["nnpv"].ToString();
            zavaznost = dr["zavaznost"].ToString();
            minHodnota = dr["minHodnota"].ToString();
            maxHodnota = dr["maxHodnota"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes each wrapper's Value, so the row receives the underlying value or DBNull
            // rather than the wrapper.
            dr["eProjekt_id"] = eProjekt_id.Value;
            dr["eKodyRadku_id"] = eKodyRadku_id.Value;
            dr["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
            dr["eKodyUcelovyZnak_id"] = eKodyUcelovyZnak_id.Value;
            dr["cRSPKodyUcel_id"] = cRSPKodyUcel_id.Value;
            dr["cRSPKodyZdroj_id"] = cRSPKodyZdroj_id.Value;
            dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
            dr["spolufinancovani"] = spolufinancovani.Value;
            dr["skutecnostProjektu"] = skutecnostProjektu.Value;
            dr["prevodDoAgregace"] = prevodDoAgregace.Value;
            dr["odvodDoSR"] = odvodDoSR.Value;
            dr["nnpv"] = nnpv.Value;
            dr["zavaznost"] = zavaznost.Value;
            dr["minHodnota"] = minHodnota.Value;
            dr["maxHodnota"] = maxHodnota.Value;
        }

        /// <summary>
        /// Every property follows the same pattern: the column name is checked with IsAccessWrite
        /// or IsAccessRead, a denied write leaves the field unchanged, and a denied read returns
        /// the type's AccessDeny value instead of the field.
        /// </summary>
        public DBGuid EProjekt_id
        {
            set { if (IsAccessWrite("eProjekt_id")) eProjekt_id = value; }
            get { return IsAccessRead("eProjekt_id") ? eProjekt_id : DBGuid.AccessDeny; }
        }
        public DBGuid EKodyRadku_id
        {
            set { if (IsAccessWrite("eKodyRadku_id")) eKodyRadku_id = value; }
            get { return IsAccessRead("eKodyRadku_id") ? eKodyRadku_id : DBGuid.AccessDeny; }
        }
        public DBGuid EKodyDruhoveTrideni_id
        {
            set { if (IsAccessWrite("eKodyDruhoveTrideni_id")) eKodyDruhoveTrideni_id = value; }
            get { return IsAccessRead("eKodyDruhoveTrideni_id") ? eKodyDruhoveTrideni_id : DBGuid.AccessDeny; }
        }
        public DBGuid EKodyUcelovyZnak_id
        {
            set { if (IsAccessWrite("eKodyUcelovyZnak_id")) eKodyUcelovyZnak_id = value; }
            get { return IsAccessRead("eKodyUcelovyZnak_id") ? eKodyUcelovyZnak_id : DBGuid.AccessDeny; }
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
        public DBString Spolufinancovani
        {
            set { if (IsAccessWrite("spolufinancovani")) spolufinancovani = value; }
            get { return IsAccessRead("spolufinancovani") ? spolufinancovani : DBString.AccessDeny; }
        }
        public DBDecimal SkutecnostProjektu
        {
            set { if (IsAccessWrite("skutecnostProjektu")) skutecnostProjektu = value; }
            get { return IsAccessRead("skutecnostProjektu") ? skutecnostProjektu : DBDecimal.AccessDeny; }
        }
        public DBDecimal PrevodDoAgregace
        {
            set { if (IsAccessWrite("prevodDoAgregace")) prevodDoAgregace = value; }
            get { return IsAccessRead("prevodDoAgregace") ? prevodDoAgregace : DBDecimal.AccessDeny; }
        }
        public DBDecimal OdvodDoSR
        {
            set { if (IsAccessWrite("odvodDoSR")) odvodDoSR = value; }
            get { return IsAccessRead("odvodDoSR") ? odvodDoSR : DBDecimal.AccessDeny; }
        }
        public DBString Nnpv
        {
            set { if (IsAccessWrite("nnpv")) nnpv = value; }
            get { return IsAccessRead("nnpv") ? nnpv : DBString.AccessDeny; }
        }
        public DBString Zavaznost
        {
            set { if (IsAccessWrite("zavaznost")) zavaznost = value; }
            get { return IsAccessRead("zavaznost") ? zavaznost : DBString.AccessDeny; }
        }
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
    }
}
