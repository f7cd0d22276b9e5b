/*
 * Holds one attachment of a project in eleven columns kept in private fields, which the base fills
 * and reads only through the two MDA hooks. Loading goes from row column to ToString to the field
 * type's conversion; saving goes from the field's Value to the row column. The public properties
 * wrap every column field in an access check keyed by the column name. The file content is not a
 * column here: it sits in a separate cPrilohaDokument object reached through Dokument and linked
 * by ePrilohaDokument_id.
 */
using System;
using System.Data;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Příloha projektu (tabulka isp_ePriloha): číslo, popis, data podpisu a platnosti, odkaz; soubor sám je
    /// cPrilohaDokument (ePrilohaDokument_id), nový se do Dokument vloží z frmPriloha.
    /// </summary>
    [Serializable]
    public class cPriloha : CYVETO.EDS.Base.cIsprofinCommunication
    {
        private DBGuid eProjekt_id;
        /// <summary>
        /// Key of the cPrilohaDokument row that holds the file bytes; only this key is loaded and
        /// saved by this class.
        /// </summary>
        private DBGuid ePrilohaDokument_id;
        private DBInt cisloPriloha;
        private DBString nazevSouboru;
        private DBString popisDokumentu;
        private DBString anotaceDokumentu;
        private DBDateTime datumZverejneniPrilohy;
        private DBDateTime datumPodpisu;
        private DBDateTime datumUcinnosti;
        private DBDateTime datumUkonceniPlatnosti;
        private DBString odkaz;
        private cPrilohaDokument dokument;

        public cPriloha(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_ePriloha"; }
        }

        /// <summary>
        /// Like the other classes here that override the Fill...MDA hooks, this returns true; the
        /// classes with plain auto properties leave it unoverridden.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read through ToString and converted by the field type's conversion
            // from string. A database NULL comes in as DBNull, whose ToString is an empty string,
            // so that empty text is what the conversion receives.
            eProjekt_id = dr["eProjekt_id"].ToString();
            ePrilohaDokument_id = dr["ePrilohaDokument_id"].ToString();
            cisloPriloha = dr["cisloPriloha"].ToString();
            nazevSouboru = dr["nazevSouboru"].ToString();
            popisDokumentu = dr["popisDokumentu"].ToString();
            anotaceDokumentu = dr["anotaceDokumentu"].ToString();
            datumZverejneniPrilohy = dr["datumZverejneniPrilohy"].ToString();
            datumPodpisu = dr["datumPodpisu"].ToString();
            datumUcinnosti = dr["datumUcinnosti"].ToString();
            datumUkonceniPlatnosti = dr["datumUkonceniPlatnosti"].ToString();
            odkaz = dr["odkaz"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the Value of the same eleven fields back and bypasses the properties, so a
            // value hidden by IsAccessRead is still saved unchanged. The Dokument reference is not
            // written.
            dr["eProjekt_id"] = eProjekt_id.Value;
            dr["ePrilohaDokument_id"] = ePrilohaDokument_id.Value;
            dr["cisloPriloha"] = cisloPriloha.Value;
            dr["nazevSouboru"] = nazevSouboru.Value;
            dr["popisDokumentu"] = popisDokumentu.Value;
            dr["anotaceDokumentu"] = anotaceDokumentu.Value;
            dr["datumZverejneniPrilohy"] = datumZverejneniPrilohy.Value;
            dr["datumPodpisu"] = datumPodpisu.Value;
            dr["datumUcinnosti"] = datumUcinnosti.Value;
            dr["datumUkonceniPlatnosti"] = datumUkonceniPlatnosti.Value;
            dr["odkaz"] = odkaz.Value;
        }

        public DBGuid EProjekt_id
        {
            // Every column property follows the same pattern. A refused write is dropped without
            // error and the field keeps its old value, and a refused read returns the type's
            // AccessDeny value instead of the field. The string passed in must match the column
            // name used in the hooks.
            set { if (IsAccessWrite("eProjekt_id")) eProjekt_id = value; }
            get { return IsAccessRead("eProjekt_id") ? eProjekt_id : DBGuid.AccessDeny; }
        }
        public DBGuid EPrilohaDokument_id
        {
            set { if (IsAccessWrite("ePrilohaDokument_id")) ePrilohaDokument_id = value; }
            get { return IsAccessRead("ePrilohaDokument_id") ? ePrilohaDokument_id : DBGuid.AccessDeny; }
        }
        public DBInt CisloPriloha
        {
            set { if (IsAccessWrite("cisloPriloha")) cisloPriloha = value; }
            get { return IsAccessRead("cisloPriloha") ? cisloPriloha : DBInt.AccessDeny; }
        }
        public DBString NazevSouboru
        {
            set { if (IsAccessWrite("nazevSouboru")) nazevSouboru = value; }
            get { return IsAccessRead("nazevSouboru") ? nazevSouboru : DBString.AccessDeny; }
        }
        public DBString PopisDokumentu
        {
            set { if (IsAccessWrite("popisDokumentu")) popisDokumentu = value; }
            get { return IsAccessRead("popisDokumentu") ? popisDokumentu : DBString.AccessDeny; }
        }
        public DBString AnotaceDokumentu
        {
            set { if (IsAccessWrite("anotaceDokumentu")) anotaceDokumentu = value; }
            get { return IsAccessRead("anotaceDokumentu") ? anotaceDokumentu : DBString.AccessDeny; }
        }
        public DBDateTime DatumZverejneniPrilohy
        {
            set { if (IsAccessWrite("datumZverejneniPrilohy")) datumZverejneniPrilohy = value; }
            get { return IsAccessRead("datumZverejneniPrilohy") ? datumZverejneniPrilohy : DBDateTime.AccessDeny; }
        }
        public DBDateTime DatumPodpisu
        {
            set { if (IsAccessWrite("datumPodpisu")) datumPodpisu = value; }
            get { return IsAccessRead("datumPodpisu") ? datumPodpisu : DBDateTime.AccessDeny; }
        }
        public DBDateTime DatumUcinnosti
        {
            set { if (IsAccessWrite("datumUcinnosti")) datumUcinnosti = value; }
            get { return IsAccessRead("datumUcinnosti") ? datumUcinnosti : DBDateTime.AccessDeny; }
        }
        public DBDateTime DatumUkonceniPlatnosti
        {
            set { if (IsAccessWrite("datumUkonceniPlatnosti")) datumUkonceniPlatnosti = value; }
            get { return IsAccessRead("datumUkonceniPlatnosti") ? datumUkonceniPlatnosti : DBDateTime.AccessDeny; }
        }
        public DBString Odkaz
        {
            set { if (IsAccessWrite("odkaz")) odkaz = value; }
            get { return IsAccessRead("odkaz") ? odkaz : DBString.AccessDeny; }
        }

        /// <summary>Soubor přílohy načtený z disku (nová příloha); null, dokud se nevybere.</summary>
        public cPrilohaDokument Dokument
        {
            // This is a plain field with no access check. Neither hook of this class loads or
            // saves it, so it lives only on this object.
            get { return dokument; }
            set { dokument = value; }
        }
    }
}
