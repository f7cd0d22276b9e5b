namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam agendy (mřížka nebo strom): vybraný řádek, obnovení dat a hlášení výběru řádku.
    /// </summary>
    public interface ISeznamSCudly
    {
        string UID { get; set; }

        System.Data.DataRow CurrentDataRow { get; }

        /// <summary>True while the list is loading its data (the running-agenda list marks the agenda so).</summary>
        bool ProbihaNacitaniDat { get; }

        void Requery();

        void RefreshDataset();

        event SynchronizeDelegate SynchronizeEvent;

        AvISynchronize ObjektProSynchronizaci { get; set; }
    }
}
