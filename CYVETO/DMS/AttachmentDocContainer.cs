using System;
using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>
    /// Obálka pro přílohu.
    /// </summary>
    [Serializable]
    public class AttachmentDocContainer : BaseDocContainer
    {
        /// <summary>
        /// Konstruktor pro třídu.
        /// </summary>
        public AttachmentDocContainer()
        {
        }

        /// <summary>
        /// Typ dokumentu.
        /// </summary>
        public override EloDocumentType DocumentType
        {
            // Attachments always report Priloha, so PopulateRecord skips writing their type code.
            get { return EloDocumentType.Priloha; }
        }
    }
}
