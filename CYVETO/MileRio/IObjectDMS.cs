namespace CYVETO.MileRio
{
    /// <summary>
    /// A business object that has a DMS document (cDokumentDMS) as its main document: the members of SmallBaseObject
    /// the DMS code calls on it, the id of that document, and whether the object is saved in the transaction that
    /// stores the file in the DMS.
    /// </summary>
    public interface IObjectDMS
    {
        string ID { get; }

        string SQLObjectName { get; }

        DBGuid CDokumentDMS_ID { get; set; }

        bool SaveInTransactionWithSavedFileInDMS { get; }

        SmallBaseObject ClientLoad(string Guid);

        string ClientSave();

        void ServerLoad(string Guid);

        void ServerSave();
    }
}
