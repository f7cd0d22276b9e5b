/*
 * Provides the common base for ELO document wrappers. Each subclass fixes DocumentType, and the
 * base derives from it the stored type name, the one-letter type code and the genitive name
 * through static switch lookups. PopulateRecord copies ID, Name, the deletion flag, the type code
 * and the creation time into a cDokumentDMS record. AddAttachmentsFromELOContainerToCDokumentDMS
 * hands the last document in Documents to that record as an attachment, from memory when content
 * is present and from file paths otherwise. A static constructor prepares upper-cased Czech month
 * names once for the whole type.
 */
using System;
using System.Globalization;
using System.Linq;
using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>
    /// Abstraktní bázová třída pro obálku ELO DMS.
    /// </summary>
    [Serializable]
    public abstract class BaseDocContainer : EloDocumentContainer
    {
        #region Konstruktor

        /// <summary>
        /// České názvy měsíců velkými písmeny.
        /// </summary>
        public static readonly string[] ceskyMesice;

        /// <summary>
        /// Statický konstruktor
        /// </summary>
        static BaseDocContainer()
        {
            // Upper-casing uses the Czech culture so accented letters follow Czech casing rules,
            // e.g. únor becomes ÚNOR; the runtime fills the array once, before the type is first
            // used.
            var ceskaKultura = CultureInfo.GetCultureInfo("cs-CZ");
            ceskyMesice = ceskaKultura.DateTimeFormat.MonthNames;
            // The loop runs over the array's own length, which for MonthNames is thirteen slots,
            // the last meant for calendars with a thirteenth month; each slot is replaced in
            // place.
            for (int i = 0, l = ceskyMesice.Length; i < l; i++)
            {
                ceskyMesice[i] = ceskyMesice[i].ToUpper(ceskaKultura);
            }
        }

        #endregion

        #region Položky presentačního modelu

        /// <summary>
        /// Typ dokumentu.
        /// </summary>
        public abstract EloDocumentType DocumentType
        {
            // Each concrete container returns a fixed value here, and every derived string and the
            // record's Typ code depend on it; the static helpers throw ArgumentOutOfRangeException
            // for a value they have no case for.
            get;
        }

        /// <summary>
        /// Je dokument odpojen
        /// </summary>
        [EloMetaData("Odpojeno")]
        public bool IsDeleted
        {
            // PopulateRecord writes this flag to the record as "A" when true and "N" when false.
            get { return isDeleted; }
            set { isDeleted = value; }
        } private bool isDeleted = false;

        /// <summary>
        /// Datum vložení dokumentu
        /// </summary>
        [EloMetaData("Čas vzniku")]
        public DateTime Cas
        {
            get { return cas; }
            set { cas = value; }
        }
        /// <summary>
        /// Set per instance at construction from Enviroment.ServerInfo.Now, so a container keeps
        /// the time it was created unless Cas is assigned later.
        /// </summary>
        private DateTime cas = Enviroment.ServerInfo.Now;

        /// <summary>
        ///Typ dokumentu
        /// </summary>
        [EloMetaData("Typ dokumentu")]
        public string DocumentTypeString
        {
            // Reads go through DocumentTypeAsString, so a type without a case there throws
            // ArgumentOutOfRangeException when this property is read.
            get { return DocumentTypeAsString(DocumentType); }
            // Assignments are discarded. The value is always recomputed from DocumentType, so
            // anything written back through the metadata mapping has no effect.
            set { }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Naplní záznam tabulky parametrami kontejneru.
        /// </summary>
        /// <param name="bo">záznam z tabulky</param>
        public virtual void PopulateRecord(cDokumentDMS bo)
        {
            // DmsID is copied only when documents are stored in ELO. When the per-database setting
            // routes them to SQL, the record keeps whatever DmsID it already had.
            if (!DMSUtils.SaveDocumentsToSQLInsteadOfELO(bo.SessionId))
                bo.DmsID = ID;
            bo.Jmeno = Name;
            bo.Deleted = IsDeleted ? "A" : "N";
            // Attachments leave Typ untouched. AbbrevAsDocumentType has no case for "P", so only
            // the codes written here for non-attachment types map back to a type.
            if (DocumentType != EloDocumentType.Priloha)
            {
                bo.Typ = DocumentTypeAbbrev(DocumentType);
            }
            bo.Cas = Cas;
        }

        public void AddAttachmentsFromELOContainerToCDokumentDMS(cDokumentDMS dokumentDMS)
        {
            // Last() takes the final document in Documents and throws InvalidOperationException
            // when the collection is empty, so at least one document must be present before
            // calling.
            EloDocument eloDocumentFromPrilohy = Documents.Last();

            // In-memory content takes precedence: its bytes, file name, signed extension and
            // signature content go to the record. Otherwise the SQL file path and signature path
            // are passed, with null as the middle argument.
            if (eloDocumentFromPrilohy.FileContentForDirectCheckinFromMemory != null)
            {
                byte[] fileContentFromPrilohy = eloDocumentFromPrilohy.FileContentForDirectCheckinFromMemory;
                dokumentDMS.AddAttachment(fileContentFromPrilohy,
                                          eloDocumentFromPrilohy.FileNameForDirectCheckinFromMemory,
                                          eloDocumentFromPrilohy.FileSignedExtensionForDirectCheckinFromMemory,
                                          eloDocumentFromPrilohy.FileContentSigForDirectCheckinFromMemory);
            }
            else
            {
                string filePathForSaveToSQL = eloDocumentFromPrilohy.FilePathForSaveToSQL;
                String filePathForSaveToSQLSig = eloDocumentFromPrilohy.FilePathForSaveToSQLSig;
                dokumentDMS.AddAttachment(filePathForSaveToSQL, null, filePathForSaveToSQLSig);
            }
        }

        #endregion

        #region Metody statické

        /// <summary>
        /// Vrátí název typu dokumentu.
        /// </summary>
        /// <param name="dc">typ dokumentu</param>
        /// <returns>český název typu dokumentu jako řetězec</returns>
        public static string DocumentTypeAsString(EloDocumentType dc)
        {
            // Maps each known type to its Czech display name, e.g. UcDoklad gives "Účetní doklad".
            // Any other value, including an integer cast to the enum outside these cases, throws
            // ArgumentOutOfRangeException.
            switch (dc)
            {
                case EloDocumentType.Priloha:
                    return "Příloha";
                case EloDocumentType.Email:
                    return "Email";
                case EloDocumentType.ObecnyDokument:
                    return "Obecný dokument";
                case EloDocumentType.Pisemnost:
                    return "Písemnost";
                case EloDocumentType.Spis:
                    return "Spis";
                case EloDocumentType.Arch:
                    return "Arch";
                case EloDocumentType.Objednavka:
                    return "Objednávka";
                case EloDocumentType.Smlouva:
                    return "Smlouva";
                case EloDocumentType.UcDoklad:
                    return "Účetní doklad";
                case EloDocumentType.PrijataFaktura:
                    return "Přijatá faktura";
                case EloDocumentType.VydanaFaktura:
                    return "Vydaná faktura";
                case EloDocumentType.OstatniPrijem:
                    return "Ostatní příjem";
                case EloDocumentType.OstatniPlatby:
                    return "Ostatní platba";
                case EloDocumentType.Opis:
                    return "Opis";
                case EloDocumentType.RozpoctovyDokumentOpatreni:
                    return "Rozpočtové opatření";
                case EloDocumentType.Zadanka:
                    return "Žádanka";
                case EloDocumentType.RozpoctovyDokumentZaznam:
                    return "Záznam o PK";
                case EloDocumentType.RozpoctovyDokumentUvolneni:
                    return "NNV uvolnění/MRZ zapojení";
                case EloDocumentType.UTInvProtokol:
                    return "Inventarizační protokol";
                default:
                    throw new ArgumentOutOfRangeException("dc");
            }
        }

        /// <summary>
        /// Vrátí název typu dokumentu v genitivu.
        /// </summary>
        /// <param name="dc">typ dokumentu</param>
        /// <returns>český název typu dokumentu jako řetězec v genitivu</returns>
        public static string DocumentTypeAsStringGenitive(EloDocumentType dc)
        {
            // Returns genitive forms, e.g. PrijataFaktura gives "Přijaté faktury". Email, Spis,
            // Zadanka, RozpoctovyDokumentUvolneni and UTInvProtokol return the same text as the
            // nominative method, and unknown values throw ArgumentOutOfRangeException.
            switch (dc)
            {
                case EloDocumentType.Priloha:
                    return "Přílohy";
                case EloDocumentType.Email:
                    return "Email";
                case EloDocumentType.ObecnyDokument:
                    return "Obecného dokumentu";
                case EloDocumentType.Pisemnost:
                    return "Písemnosti";
                case EloDocumentType.Spis:
                    return "Spis";
                case EloDocumentType.Arch:
                    return "Archu";
                case EloDocumentType.Objednavka:
                    return "Objednávky";
                case EloDocumentType.Smlouva:
                    return "Smlouvy";
                case EloDocumentType.UcDoklad:
                    return "Účetního dokladu";
                case EloDocumentType.PrijataFaktura:
                    return "Přijaté faktury";
                case EloDocumentType.VydanaFaktura:
                    return "Vydané faktury";
                case EloDocumentType.OstatniPrijem:
                    return "Ostatního příjmu";
                case EloDocumentType.OstatniPlatby:
                    return "Ostatní platby";
                case EloDocumentType.Opis:
                    return "Opisu";
                case EloDocumentType.RozpoctovyDokumentOpatreni:
                    return "Rozpočtového opatření";
                case EloDocumentType.Zadanka:
                    return "Žádanka";
                case EloDocumentType.RozpoctovyDokumentZaznam:
                    return "Záznamu";
                case EloDocumentType.RozpoctovyDokumentUvolneni:
                    return "NNV uvolnění/MRZ zapojení";
                case EloDocumentType.UTInvProtokol:
                    return "Inventarizační protokol";
                default:
                    throw new ArgumentOutOfRangeException("dc");
            }
        }

        /// <summary>
        /// Vrátí zkratku typu dokumentu.
        /// </summary>
        /// <param name="dc">typ dokumentu</param>
        /// <returns>zkratku názvu typu dokumentu jako řetězec</returns>
        public static string DocumentTypeAbbrev(EloDocumentType dc)
        {
            // Returns the one-letter codes that PopulateRecord stores in Typ. A letter is not
            // always the initial of the type name: Pisemnost is "I", Objednavka "B" and Smlouva
            // "M". Codes must therefore stay unique across this switch and match
            // AbbrevAsDocumentType.
            switch (dc)
            {
                case EloDocumentType.ObecnyDokument:
                    return "O";
                case EloDocumentType.Email:
                    return "E";
                case EloDocumentType.Priloha:
                    return "P";
                case EloDocumentType.Pisemnost:
                    return "I";
                case EloDocumentType.Spis:
                    return "S";
                case EloDocumentType.Arch:
                    return "A";
                case EloDocumentType.Objednavka:
                    return "B";
                case EloDocumentType.Smlouva:
                    return "M";
                case EloDocumentType.UcDoklad:
                    return "U";
                case EloDocumentType.PrijataFaktura:
                    return "F";
                case EloDocumentType.VydanaFaktura:
                    return "V";
                case EloDocumentType.OstatniPrijem:
                    return "T";
                case EloDocumentType.OstatniPlatby:
                    return "L";
                case EloDocumentType.Opis:
                    return "C";
                case EloDocumentType.RozpoctovyDokumentOpatreni:
                    return "R";
                case EloDocumentType.Zadanka:
                    return "Z";
                case EloDocumentType.RozpoctovyDokumentZaznam:
                    return "X";
                case EloDocumentType.RozpoctovyDokumentUvolneni:
                    return "N";
                case EloDocumentType.UTInvProtokol:
                    return "Q";
                default:
                    throw new ArgumentOutOfRangeException("dc");
            }
        }

        /// <summary>
        /// Vrátí typ dokumentu podle zkratky.
        /// </summary>
        /// <param name="abbrev">zkratka typu dokumentu</param>
        /// <returns>odpovídající typ dokuemntu</returns>
        public static EloDocumentType AbbrevAsDocumentType(string abbrev)
        {
            // Reverses DocumentTypeAbbrev for every type except Priloha. "P" has no case and
            // throws, as do null, a lowercase letter and any other string, because a string switch
            // compares ordinally and case-sensitively.
            switch (abbrev)
            {
                case "O":
                    return EloDocumentType.ObecnyDokument;
                case "E":
                    return EloDocumentType.Email;
                case "I":
                    return EloDocumentType.Pisemnost;
                case "S":
                    return EloDocumentType.Spis;
                case "A":
                    return EloDocumentType.Arch;
                case "B":
                    return EloDocumentType.Objednavka;
                case "M":
                    return EloDocumentType.Smlouva;
                case "U":
                    return EloDocumentType.UcDoklad;
                case "F":                    
                    return EloDocumentType.PrijataFaktura;
                case "V":
                    return EloDocumentType.VydanaFaktura;
                case "T":
                    return EloDocumentType.OstatniPrijem;
                case "L":
                    return EloDocumentType.OstatniPlatby;
                case "C":
                    return EloDocumentType.Opis;
                case "R":
                    return EloDocumentType.RozpoctovyDokumentOpatreni;
                case "Z":
                    return EloDocumentType.Zadanka;
                case "X":
                    return EloDocumentType.RozpoctovyDokumentZaznam;
                case "N":
                    return EloDocumentType.RozpoctovyDokumentUvolneni;
                case "Q":
                    return EloDocumentType.UTInvProtokol;
                default:
                    throw new ArgumentOutOfRangeException("abbrev");
            }
        }

        #endregion
    }
}
