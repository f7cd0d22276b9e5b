namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Seznam (grid) agendy, který synchronizuje navázaný detail s vybraným řádkem (ObjektProSynchronizaci,
    /// SynchronizeEvent a Requery má jako každý seznam s čudly). Při otevírání agendy se synchronizace odloží
    /// (NevyvolavejSynchroEventy) a provede se jednou FirstSynchronize.
    /// </summary>
    public interface IDataGridProAgendu : CYVETO.WinControls.Interfaces.ISeznamSCudly
    {
        bool NevyvolavejSynchroEventy { get; set; }

        void FirstSynchronize();

        void RefreshRow(string uid);
    }
}
