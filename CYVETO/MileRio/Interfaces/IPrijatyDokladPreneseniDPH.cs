namespace CYVETO.MileRio.Interfaces
{
    /// <summary>
    /// Zajištuje podporu nastavení DPH pro kopírování a stornování PrijatychDokladu ,které mají daň zhdanPřenesena         
    /// </summary>
    public interface IPrijatyDokladPreneseniDPH
    {
        /// <summary>
        /// Same members as IPrijatyDokladSamovymereniDPH; both take string document IDs.
        /// </summary>
        void ServerHardDeleteBase(string ID);
        void ServerLoad(string ID);
    }
}
