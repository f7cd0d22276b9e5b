// Stand-in for the ELO DMS client library (its EloDocument), which is not served here: the file of a document, given
// as content in memory or as paths, with the members CYVETO.DMS and the 009 DMS forms use.
using System;

namespace CYVETO.DMS
{
    /// <summary>
    /// A document of an ELO container: its file (and signed file) in memory or on disk.
    /// </summary>
    [Serializable]
    public class EloDocument
    {
        /// <summary>What SaveDocFileAs (IDMSDocument) hands back.</summary>
        [Serializable]
        public class SaveDocFileAsBack
        {
        }

        public EloDocumentContainer Container { get; set; }

        public byte[] FileContentForDirectCheckinFromMemory { get; set; }

        public string FileNameForDirectCheckinFromMemory { get; set; }

        public byte[] FileContentSigForDirectCheckinFromMemory { get; set; }

        public string FileSignedExtensionForDirectCheckinFromMemory { get; set; }

        public string FilePathForSaveToSQL { get; set; }

        public string FilePathForSaveToSQLSig { get; set; }
    }
}
