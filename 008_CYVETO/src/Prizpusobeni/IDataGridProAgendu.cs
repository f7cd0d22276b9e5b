namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Seznam (grid) agendy, který synchronizuje navázaný detail s vybraným řádkem.
    /// Při otevírání agendy se synchronizace odloží (NevyvolavejSynchroEventy) a provede se jednou FirstSynchronize.
    /// </summary>
    public interface IDataGridProAgendu
    {
        CYVETO.WinControls.Interfaces.AvISynchronize ObjektProSynchronizaci { get; set; }

        bool NevyvolavejSynchroEventy { get; set; }

        event CYVETO.WinControls.Interfaces.SynchronizeDelegate SynchronizeEvent;

        void FirstSynchronize();

        void RefreshRow(string uid);

        void Requery();
    }
}
