using System;
using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>
    /// Obecný dokument.
    /// </summary>
    [Serializable]
    public class GenericDocContainer : PrimaryDocContainer
    {
        /// <summary>
        /// Konstruktor pro třídu.
        /// </summary>
        public GenericDocContainer()
        {
        }

        /// <summary>
        /// Typ dokumentu.
        /// </summary>
        public override EloDocumentType DocumentType
        {
            // Always ObecnyDokument, stored as code "O".
            get { return EloDocumentType.ObecnyDokument; }
        }       
    }
}
