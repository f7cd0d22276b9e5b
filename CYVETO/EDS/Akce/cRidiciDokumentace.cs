/*
 * Holds one steering-documentation record of a project, mapped by hand through the two MDA hooks.
 * Eight columns go back and forth between the row and the private fields. typRD is only read, and
 * only if the loaded table has that column. Akce is never read or written by the hooks and lives
 * only on the object. The column properties go through the per-column access checks; Akce and
 * TypRD do not.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Řídicí dokumentace projektu (ex ante, ex post, závěrečné hodnocení ...): rok a pořadí, číslo jednací,
    /// zpracovatel, datum schválení a zda platí pro vyhodnocení; ukládá ji cRidiciDokumentaceSingl s jejími
    /// podřízenými částmi. TypRD je kód typu dokumentace (např. EA8, N2) načtený s řádkem.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentace : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private DBGuid eProjekt_id;
        private DBGuid eKodyTypuProjektu_id;
        private DBInt rok;
        private DBInt poradi;
        private DBString cisloJednaci;
        private DBString vypracoval;
        private DBDateTime datumSchvaleni;
        private DBBool platnyProVyhodnoceni;
        private DBString akce;
        /// <summary>
        /// Null until a row is loaded; TypRD hides that by returning an empty string.
        /// </summary>
        private string typRD;

        public cRidiciDokumentace(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentace"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            eProjekt_id = dr["eProjekt_id"].ToString();
            eKodyTypuProjektu_id = dr["eKodyTypuProjektu_id"].ToString();
            rok = dr["rok"].ToString();
            poradi = dr["poradi"].ToString();
            cisloJednaci = dr["cisloJednaci"].ToString();
            vypracoval = dr["vypracoval"].ToString();
            // Uses the same string conversion as the other columns, written here as an explicit
            // cast.
            datumSchvaleni = (DBDateTime)dr["datumSchvaleni"].ToString();
            platnyProVyhodnoceni = dr["platnyProVyhodnoceni"].ToString();
            // The Contains check lets rows from a table without typRD load. In that case the code
            // is an empty string instead of a missing-column exception.
            typRD = dr.Table.Columns.Contains("typRD") ? dr["typRD"].ToString() : string.Empty;
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // typRD and akce are not written back, so changing them never reaches the row. The
            // other eight fields are saved straight from the fields, past the access checks.
            dr["eProjekt_id"] = eProjekt_id.Value;
            dr["eKodyTypuProjektu_id"] = eKodyTypuProjektu_id.Value;
            dr["rok"] = rok.Value;
            dr["poradi"] = poradi.Value;
            dr["cisloJednaci"] = cisloJednaci.Value;
            dr["vypracoval"] = vypracoval.Value;
            dr["datumSchvaleni"] = datumSchvaleni.Value;
            dr["platnyProVyhodnoceni"] = platnyProVyhodnoceni.Value;
        }

        public DBGuid EProjekt_id
        {
            // A refused write leaves the field as it was without error, and a refused read returns
            // AccessDeny rather than the stored value. Example: with read access to rok refused,
            // Rok yields DBInt.AccessDeny, yet the save hook still writes the loaded year back.
            set { if (IsAccessWrite("eProjekt_id")) eProjekt_id = value; }
            get { return IsAccessRead("eProjekt_id") ? eProjekt_id : DBGuid.AccessDeny; }
        }
        public DBGuid EKodyTypuProjektu_id
        {
            set { if (IsAccessWrite("eKodyTypuProjektu_id")) eKodyTypuProjektu_id = value; }
            get { return IsAccessRead("eKodyTypuProjektu_id") ? eKodyTypuProjektu_id : DBGuid.AccessDeny; }
        }
        public DBInt Rok
        {
            set { if (IsAccessWrite("rok")) rok = value; }
            get { return IsAccessRead("rok") ? rok : DBInt.AccessDeny; }
        }
        public DBInt Poradi
        {
            set { if (IsAccessWrite("poradi")) poradi = value; }
            get { return IsAccessRead("poradi") ? poradi : DBInt.AccessDeny; }
        }
        public DBString CisloJednaci
        {
            set { if (IsAccessWrite("cisloJednaci")) cisloJednaci = value; }
            get { return IsAccessRead("cisloJednaci") ? cisloJednaci : DBString.AccessDeny; }
        }
        public DBString Vypracoval
        {
            set { if (IsAccessWrite("vypracoval")) vypracoval = value; }
            get { return IsAccessRead("vypracoval") ? vypracoval : DBString.AccessDeny; }
        }
        public DBDateTime DatumSchvaleni
        {
            set { if (IsAccessWrite("datumSchvaleni")) datumSchvaleni = value; }
            get { return IsAccessRead("datumSchvaleni") ? datumSchvaleni : DBDateTime.AccessDeny; }
        }
        public DBBool PlatnyProVyhodnoceni
        {
            set { if (IsAccessWrite("platnyProVyhodnoceni")) platnyProVyhodnoceni = value; }
            get { return IsAccessRead("platnyProVyhodnoceni") ? platnyProVyhodnoceni : DBBool.AccessDeny; }
        }
        /// <summary>
        /// Akce, kterou formulář žádá při uložení (např. "S"); neukládá se jako sloupec.
        /// </summary>
        public DBString Akce
        {
            // Unlike the column properties, this has no access check, since no column stands
            // behind it.
            set { akce = value; }
            get { return akce; }
        }
        /// <summary>
        /// Kód typu dokumentace z načteného řádku (prázdný u nové dokumentace).
        /// </summary>
        public string TypRD
        {
            // Example: a new object that was never loaded has typRD null, so TypRD is ""; a loaded
            // row with typRD EA8 gives EA8.
            get { return typRD ?? string.Empty; }
        }
    }
}
