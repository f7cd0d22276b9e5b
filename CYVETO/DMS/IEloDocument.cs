using CYVETO.MileRio;
namespace CYVETO.DMS
{
    /// <summary>
    /// slouží pouze k abstrakci potomků objektu EloDocument, v implementovaných metodách/členech
    /// ani není možne provádět nějaké funkce
    /// </summary>
    public interface IEloDocument
    {
        /// <summary>
        /// Container decides which file kind is written to SQL for this document.
        /// </summary>
        EloDocumentContainer Container { get; set; }//určuje typ dokumentu - tedy jaký soubor se bude ukládat do SQL
        EloDocSource DocSource { get; }//určuje zdroj - viz description v definici
        /// <summary>
        /// The three FileContent/FileName members used for a check-in from memory are set as a
        /// group; setting only some of them leaves the upload incomplete.
        /// </summary>
        byte[] FileContentForDirectCheckinFromMemory { get; set; }//inicializuje se pokud chci dělat přímo upload souboru do ELO z paměti
        byte[] FileContentSigForDirectCheckinFromMemory { get; set; }//inicializuje se pokud chci dělat přímo upload souboru do ELO z paměti
        string FileNameForDirectCheckinFromMemory { get; set; }//inicializuje se pokud chci dělat přímo upload souboru do ELO z paměti
        string FilePathBeforeSaveToELO { get; }//pro logování
        /// <summary>
        /// The Sig members are the signature counterparts of the main file members and matter only
        /// when HasSig is true.
        /// </summary>
        string FilePathForSaveToSQLSig { get; set; }//proměnná pro uživatele, metoda je na uživateli
        string FilePathForSaveToSQL { get; set; }//proměnná pro uživatele, metoda je na uživateli
        string FileSignedExtensionForDirectCheckinFromMemory { get; set; } //inicializuje se pokud chci dělat přímo upload souboru do ELO z paměti
        string DataSourceUrl { get; set; }
        string DataSourceUrlSig { get; set; }
        string FileExtension { get; set; }//pro uložení správné přípony
        string FileExtensionSig { get; set; }//pro uložení správné přípony
        bool HasSig { get; }//určuje zdali se dokument signuje
        /// <summary>
        /// nastavFilename controls whether fileName is also adopted as the document's file name;
        /// the Sig extension and bytes come only with a signed document.
        /// </summary>
        void InputDocContentBytes(string fileName, byte[] fileContentBytes, string fileExtensionSig, byte[] fileContentBytesSig, bool nastavFilename, DBGuid sessionId);
        /// <summary>
        /// Per the comment, only a document held in ELO with a given version is writable; every
        /// other case is read-only.
        /// </summary>
        bool IsReadOnly { get; }// IsReadOnly různé jsou u dokumentů v ELO s danou verzí, tam to je false jinak je to true
        string Version { get; set; }//metadata pro ELO
        string VersionComment { get; set; }//metadata pro ELO
        /// <summary>
        /// A true value saves the document in ELO without creating a version.
        /// </summary>
        bool WorkVersion { get; set; }//pokud je při ukládání true, tak se v ELO vytvoří dokument bez verze - některé typy dokumentu...

    }
}
