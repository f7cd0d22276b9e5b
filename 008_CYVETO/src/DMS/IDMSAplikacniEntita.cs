namespace CYVETO.DMS
{
    /// <summary>
    /// The application record a DMS file belongs to (cDMSSouborContainer.AplikacniEntita): it builds the ELO folder
    /// its files go to and is saved with them.
    /// </summary>
    public interface IDMSAplikacniEntita
    {
        string ID { get; }

        BaseDocContainer CreateELODocContainer();

        void ServerSave();
    }
}
