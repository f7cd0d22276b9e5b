// Stand-in for the ELO DMS client library (its EloDocumentContainer), which is not served here: a plain container of
// documents with the members CYVETO.DMS and the 009 DMS forms use; nothing talks to an ELO server.
using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>
    /// An ELO document folder: its id, name, barcode id and documents.
    /// </summary>
    [Serializable]
    public abstract class EloDocumentContainer
    {
        public DBGuid ID { get; set; }

        public string Name { get; set; }

        public string IdForBarCode { get; set; }

        private readonly List<EloDocument> documents = new List<EloDocument>();
        public List<EloDocument> Documents
        {
            get { return documents; }
        }

        public void RemoveDocument(EloDocument document)
        {
            documents.Remove(document);
        }
    }
}
