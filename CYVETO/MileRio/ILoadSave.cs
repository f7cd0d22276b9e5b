using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// An object cBaseDataCommunicationSingle loads, saves and deletes on the server side (SmallBaseObject).
    /// </summary>
    public interface ILoadSave
    {
        string ID { get; }
        void ServerLoad(string Guid);
        void ServerSave();
        void ServerUlozDataZTabulky(DataTable tabulka);
        void ServerDelete(string guid);
        void ServerHardDelete(string guid);
    }
}
