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

        /// <summary>The application that files the folder into the archive.</summary>
        public string CYVETOAppName { get; set; }

        /// <summary>Where in the archive the folder is filed (the basic and the additional archive path).</summary>
        public string BasicEnlistment { get; set; }

        public string AdditionalEnlistment { get; set; }

        /// <summary>Version support: the archive keeps the versions of the folder's documents as differences.</summary>
        public bool VRSupport { get; set; }

        /// <summary>Files the given folder where this one is filed; gives it back.</summary>
        public T SetEnlistmentToContainer<T>(T container) where T : EloDocumentContainer
        {
            container.CYVETOAppName = CYVETOAppName;
            container.BasicEnlistment = BasicEnlistment;
            container.AdditionalEnlistment = AdditionalEnlistment;
            return container;
        }
    }
}
