namespace CYVETO.MileRio.Interfaces
{
    /// <summary>
    /// Zajištuje podporu nastavení DPH pro kopírování a stornování PrijatychDokladu
    /// </summary>
    public interface IPrijatyDokladSamovymereniDPH
    {
        /// <summary>
        /// Both methods identify the received document by a string ID.
        /// </summary>
        void ServerHardDeleteBase(string ID);
        void ServerLoad(string ID);
    }
}
