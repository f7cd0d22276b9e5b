/*
 * Represents a data-format record loaded from and saved to the "cDMSDatovyFormat" data source, and
 * detects a file's MIME type from its leading bytes. Field values come in through the row-mapping
 * overrides, are guarded by per-property read and write checks in the wrappers, and go back out
 * through the save mapping. Static helpers build a SQL where clause, either from a Properties name
 * and value or from a LINQ expression, and then load, count or fetch single records through a
 * fresh instance bound to the given sId. GetMimeType is self-contained and uses only the private
 * signature arrays and the file-name extension.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;

using CYVETO.MileRio;
using Exceptions = CYVETO.MileRio.Exceptions;

namespace CYVETO.DMS
{
    [Serializable]
    public class cDMSDatovyFormat : SmallHistoricObject
        , IPlatnostOdDo
    {
        /// <summary>
        /// Backing fields for the wrapper properties; each is read from and written to the
        /// lowercase data-row column with the same name.
        /// </summary>
        private DBString nazev;
        private DBString pripony;
        private DBString popis;
        private DBString norma;
        /// <summary>
        /// The three flags start as false through conversion from bool, so a new instance holds a
        /// value in each flag before any row is loaded.
        /// </summary>
        private DBBool povolenyVystupni = false;
        private DBBool povolenyPrijem = false;
        private DBBool povolenyDS = false;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public override void NactiZDataRow(System.Data.DataRow dr)
        {
            UserFunction.NactiZDataRow(dr, this);
        }


        #region signatures
        /// <summary>
        /// Leading-byte signatures compared with the start of a file in GetMimeType; each array's
        /// length sets how many bytes that comparison takes.
        /// </summary>
        private static readonly byte[] TORRENT = {100,56,58,97,110,110,111,117,110,99,101}, TTF = {0,1,0,0,0},
            WAV_AVI = {82,73,70,70}, WMV_WMA = {0x30, 0x26, 0xB2, 0x75, 0x8E, 0x66, 0xCF, 0x11, 0xA6, 0xD9, 0x00, 0xAA, 0x00, 0x62, 0xCE, 0x6C}, 
            ZIP_DOCX = { 0x50, 0x4B, 0x03, 0x04 }, XLS = { 0x09, 0x08, 0x0A, 0x00, 0x00, 0x06, 0x05, 0x00 };
        private static readonly byte[] BMP = { 66, 77 }, DOC = { 208, 207, 17, 224, 161, 177, 26, 225 }, EXE_DLL = { 77, 90 }, GIF = { 71, 73, 70, 56 },
            ICO = { 0, 0, 1, 0 }, JPG = { 255, 216, 255 }, MP3 = { 255, 251, 48 },
            OGG = { 0x4F, 0x67, 0x67, 0x53, 0, 0x02, 0, 0, 0, 0, 0, 0, 0, 0 }, PDF = { 37, 80, 68, 70, 45, 49, 46 },
            PNG = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 0x0D, 0x49, 0x48, 0x44, 0x52 }, RAR = { 82, 97, 114, 33, 26, 7, 0 }, SWF = { 70, 87, 83 },
            TIFF = { 73, 73, 42, 0 };
        #endregion

        #region enum Properties
        /// <summary>
        /// Member names double as column names: GetDMSDatovyFormat puts the chosen member's
        /// ToString() straight into the where clause.
        /// </summary>
        public enum Properties
        {
            ID, Nazev, Pripony, Popis, Norma, PovolenyVystupni, PovolenyPrijem, PovolenyDS, PlatnostOd, PlatnostDo
        }
        #endregion
        
        public static string GetDatovyFormatId(byte[] fileBytes, string fileName)
        {
            return "ED2AF8DA-C7EA-E211-9D52-001A649DDEFE";
        }

        /// <summary>
        /// Finds one record through the server cache by matching a single column to a text value;
        /// returns null for a null or empty value without querying, and null when the cache has no
        /// matching row.
        /// </summary>
        public static cDMSDatovyFormat GetDMSDatovyFormat(DBGuid sId, cDMSDatovyFormat.Properties cDMSDatovyFormat_Properties, string hodnotaProperty)
        {
            cDMSDatovyFormat ret = null;
            if (!string.IsNullOrEmpty(hodnotaProperty))
            {
                // Single quotes are doubled so the value stays inside the SQL literal, e.g. Nazev
                // with "O'Brien" gives " Nazev = 'O''Brien'".
                string where = string.Format(" {0} = '{1}'", cDMSDatovyFormat_Properties.ToString(), hodnotaProperty.Replace("'", "''"));
                System.Data.DataRow drds = CYVETOServerCache.GetDataRowFromCache(sId, "cDMSDatovyFormat", "cDMSDatovyFormat", where);
                if (drds != null)
                {
                    // The new instance is bound to the same sId as the cache lookup before the row
                    // is loaded into it.
                    ret = new cDMSDatovyFormat(sId);
                    ret.NactiZDataRow(drds);
                }
            }
            return ret;    
        }

        /// <summary>
        /// Tests the file's leading bytes against each signature in a fixed order, and the first
        /// match wins; the extension only splits signatures shared by several formats. With no
        /// match, or with a null or blank file name, the result stays "application/octet-stream".
        /// </summary>
        public static string GetMimeType(byte[] file, string fileName)
        {
            string mimeType = "application/octet-stream";
            if (string.IsNullOrWhiteSpace(fileName)) return mimeType;
            // The extension is upper-cased so that ".avi" and ".AVI" compare the same; a name
            // without an extension gives an empty string, which sends shared signatures to their
            // default branch.
            string ext = System.IO.Path.GetExtension(fileName) == null ? string.Empty : System.IO.Path.GetExtension(fileName).ToUpper();

            // Take(n) on a shorter array yields fewer bytes, so SequenceEqual fails and a
            // too-short or empty file falls through to the default.
            if (BMP.SequenceEqual(file.Take(2))) mimeType = "image/bmp";
            else if (DOC.SequenceEqual(file.Take(8))) mimeType = "application/msword";
            else if (EXE_DLL.SequenceEqual(file.Take(2))) mimeType = "application/x-msdownload";
            else if (GIF.SequenceEqual(file.Take(4))) mimeType = "image/gif";
            else if (ICO.SequenceEqual(file.Take(4))) mimeType = "image/x-icon";
            else if (JPG.SequenceEqual(file.Take(3))) mimeType = "image/jpeg";
            else if (MP3.SequenceEqual(file.Take(3))) mimeType = "audio/mpeg";
            else if (OGG.SequenceEqual(file.Take(14)))
            {
                // An OGG signature becomes application/ogg for ".OGX", audio for ".OGA", and video
                // for any other extension.
                if (ext == ".OGX") mimeType = "application/ogg";
                else if (ext == ".OGA") mimeType = "audio/ogg";
                else mimeType = "video/ogg";
            }
            else if (PDF.SequenceEqual(file.Take(7))) mimeType = "application/pdf";
            else if (PNG.SequenceEqual(file.Take(16))) mimeType = "image/png";
            else if (RAR.SequenceEqual(file.Take(7))) mimeType = "application/x-rar-compressed";
            else if (SWF.SequenceEqual(file.Take(3))) mimeType = "application/x-shockwave-flash";
            else if (TIFF.SequenceEqual(file.Take(4))) mimeType = "image/tiff";
            else if (TORRENT.SequenceEqual(file.Take(11))) mimeType = "application/x-bittorrent";
            else if (TTF.SequenceEqual(file.Take(5))) mimeType = "application/x-font-ttf";
            else if (WAV_AVI.SequenceEqual(file.Take(4))) mimeType = ext == ".AVI" ? "video/x-msvideo" : "audio/x-wav";
            else if (WMV_WMA.SequenceEqual(file.Take(16))) mimeType = ext == ".WMA" ? "audio/x-ms-wma" : "video/x-ms-wmv";
            else if (ZIP_DOCX.SequenceEqual(file.Take(4))) mimeType = ext == ".DOCX" ? "application/vnd.openxmlformats-officedocument.wordprocessingml.document" : "application/x-zip-compressed";
            // Example: "clip.avi" whose first four bytes equal WAV_AVI gives "video/x-msvideo",
            // "a.wav" gives "audio/x-wav"; a ZIP_DOCX prefix with ".DOCX" gives the Word document
            // type, and with ".XLSX" gives "application/x-zip-compressed".
            return mimeType;
        }

        #region konstruktory

        /// <summary>
        /// Being private, this constructor forces outside callers to create instances through the
        /// sId constructor.
        /// </summary>
        private cDMSDatovyFormat()
        {
        }
        public cDMSDatovyFormat(DBGuid sId)
            : base(sId)
        {
        }

        #endregion
        #region public properties, methods

        /// <summary>
        /// Used as the object name in the record count query, so it must match the stored table or
        /// view name.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cDMSDatovyFormat"; }
        }

        /// <summary>
        /// Copies only the listed properties from the row, passing the Properties enum type to the
        /// generic base method.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cDMSDatovyFormat.Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<cDMSDatovyFormat.Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column is turned into a string and then converted to the field's DB type, so
        /// boolean and date columns depend on those types parsing their string form.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
            nazev = dr["nazev"].ToString();
            pripony = dr["pripony"].ToString();
            popis = dr["popis"].ToString();
            norma = dr["norma"].ToString();
            povolenyVystupni = dr["povolenyVystupni"].ToString();
            povolenyPrijem = dr["povolenyPrijem"].ToString();
            povolenyDS = dr["povolenyDS"].ToString();
            platnostOd = dr["platnostOd"].ToString();
            platnostDo = dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Mirror of the load mapping: the column names here must match those read above, or a
        /// saved value would not round-trip.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
            dr["nazev"] = nazev.Value;
            dr["pripony"] = pripony.Value;
            dr["popis"] = popis.Value;
            dr["norma"] = norma.Value;
            dr["povolenyVystupni"] = povolenyVystupni.Value;
            dr["povolenyPrijem"] = povolenyPrijem.Value;
            dr["povolenyDS"] = povolenyDS.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        #region Static - LoadToList, Exists, GetNumRows, ... , Delete

        #region LoadToList

            #region return List<cDMSDatovyFormat>
            /// <summary>
            /// Each overload creates a throwaway instance only to reach the generic instance loader
            /// with this type and sId.
            /// </summary>
            public static List<cDMSDatovyFormat> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
            {
                return new cDMSDatovyFormat(sId).LoadToList<cDMSDatovyFormat>(_where, _addp);
            }
            public static List<cDMSDatovyFormat> LoadToList(DBGuid sId, System.Data.DataTable dataTable)
            {
                return new cDMSDatovyFormat(sId).LoadToList<cDMSDatovyFormat>(dataTable);
            }
            /// <summary>
            /// The expression is turned into SQL text first; the visitor may create or extend _addp
            /// by ref, and that same object is then passed to the loader.
            /// </summary>
            public static List<cDMSDatovyFormat> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSDatovyFormat, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
            {
                string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
                return new cDMSDatovyFormat(sId).LoadToList<cDMSDatovyFormat>(where, _addp);
            }


            #endregion return List<cDMSDatovyFormat>

        #endregion LoadToList

        #region Exists, GetNumRows, ...

        /// <summary>
        /// Counts matching rows with a select-count query against SQLObjectName, using the where
        /// text and parameters produced from the expression.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSDatovyFormat, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cDMSDatovyFormat(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// True when GetRecordsCount returns more than zero, so it costs one count query.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSDatovyFormat, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        #endregion Exists, GetNumRows, ...
        #region GetSingle, GetSingleOrNull

        /// <summary>
        /// The optional message text is passed unchanged to the base GetSingleOrNull together with
        /// the translated where clause and parameters.
        /// </summary>
        public static cDMSDatovyFormat GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSDatovyFormat, bool>> expression
            , CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cDMSDatovyFormat(sId).GetSingleOrNull<cDMSDatovyFormat>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Like GetSingleOrNull, but also passes a second message text to the base GetSingle.
        /// </summary>
        public static cDMSDatovyFormat GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSDatovyFormat, bool>> expression
            , CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cDMSDatovyFormat(sId).GetSingle<cDMSDatovyFormat>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion GetSingle, GetSingleOrNull

        #endregion Static - LoadToList, Exists, GetNumRows, ... , Delete

        /// <summary>
        /// Returns true whatever the record's state, including its PlatnostOd and PlatnostDo
        /// values.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #region wrappers
        public DBString Nazev
            {
                set
                {
                    // Throws only when write access is missing and the value is a real change: not
                    // null, not the AccessDeny sentinel, and not equal to the current value.
                    // Without write access, writing back the current value, null or AccessDeny is
                    // silently ignored, so a value read as AccessDeny can be assigned back safely.
                    if (((!IsAccessWrite("nazev")) & (value != null) & (value != DBString.AccessDeny) & (!nazev.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/nazev)");
                    if (IsAccessWrite("nazev")) nazev = value;
                }
                // Without read access the shared AccessDeny sentinel is returned instead of the
                // stored value, which the setter above recognises and ignores.
                get { return IsAccessRead("nazev") ? nazev : DBString.AccessDeny; }
            }

            public DBString Pripony
            {
                set
                {
                    // Same guard as Nazev: an unauthorised real change throws, and an unauthorised
                    // no-op assignment is dropped.
                    if (((!IsAccessWrite("pripony")) & (value != null) & (value != DBString.AccessDeny) & (!pripony.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/pripony)");
                    if (IsAccessWrite("pripony")) pripony = value;
                }
                get { return IsAccessRead("pripony") ? pripony : DBString.AccessDeny; }
            }

            public DBString Popis
            {
                set
                {
                    // Same write rule as the other string wrappers, checked against the "popis"
                    // access name.
                    if (((!IsAccessWrite("popis")) & (value != null) & (value != DBString.AccessDeny) & (!popis.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/popis)");
                    if (IsAccessWrite("popis")) popis = value;
                }
                get { return IsAccessRead("popis") ? popis : DBString.AccessDeny; }
            }

            public DBString Norma
            {
                set
                {
                    // Same write rule, checked against the "norma" access name.
                    if (((!IsAccessWrite("norma")) & (value != null) & (value != DBString.AccessDeny) & (!norma.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/norma)");
                    if (IsAccessWrite("norma")) norma = value;
                }
                get { return IsAccessRead("norma") ? norma : DBString.AccessDeny; }
            }

            public DBBool PovolenyVystupni
            {
                set
                {
                    // The boolean wrappers compare against DBBool.AccessDeny, the sentinel that
                    // their getters return when read access is missing.
                    if (((!IsAccessWrite("povolenyVystupni")) & (value != null) & (value != DBBool.AccessDeny) & (!povolenyVystupni.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/povolenyVystupni)");
                    if (IsAccessWrite("povolenyVystupni")) povolenyVystupni = value;
                }
                get { return IsAccessRead("povolenyVystupni") ? povolenyVystupni : DBBool.AccessDeny; }
            }

            public DBBool PovolenyPrijem
            {
                set
                {
                    // Same write rule, checked against the "povolenyPrijem" access name.
                    if (((!IsAccessWrite("povolenyPrijem")) & (value != null) & (value != DBBool.AccessDeny) & (!povolenyPrijem.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/povolenyPrijem)");
                    if (IsAccessWrite("povolenyPrijem")) povolenyPrijem = value;
                }
                get { return IsAccessRead("povolenyPrijem") ? povolenyPrijem : DBBool.AccessDeny; }
            }

            public DBBool PovolenyDS
            {
                set
                {
                    // Same write rule, checked against the "povolenyDS" access name.
                    if (((!IsAccessWrite("povolenyDS")) & (value != null) & (value != DBBool.AccessDeny) & (!povolenyDS.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/povolenyDS)");
                    if (IsAccessWrite("povolenyDS")) povolenyDS = value;
                }
                get { return IsAccessRead("povolenyDS") ? povolenyDS : DBBool.AccessDeny; }
            }

            public DBDateTime PlatnostOd
            {
                set
                {
                    // The date wrappers use DBDateTime.AccessDeny as their sentinel; otherwise the
                    // guard matches the string wrappers.
                    if (((!IsAccessWrite("platnostOd")) & (value != null) & (value != DBDateTime.AccessDeny) & (!platnostOd.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/platnostOd)");
                    if (IsAccessWrite("platnostOd")) platnostOd = value;
                }
                get { return IsAccessRead("platnostOd") ? platnostOd : DBDateTime.AccessDeny; }
            }

            public DBDateTime PlatnostDo
            {
                set
                {
                    // Same write rule, checked against the "platnostDo" access name.
                    if (((!IsAccessWrite("platnostDo")) & (value != null) & (value != DBDateTime.AccessDeny) & (!platnostDo.Equals(value)))) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSDatovyFormat/platnostDo)");
                    if (IsAccessWrite("platnostDo")) platnostDo = value;
                }
                get { return IsAccessRead("platnostDo") ? platnostDo : DBDateTime.AccessDeny; }
            }

        #endregion wrappers
        #endregion public properties, methods

    }
}
