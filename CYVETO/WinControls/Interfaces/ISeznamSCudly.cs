namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam agendy (mřížka nebo strom): vybraný řádek a obnovení dat (ISeznamProMenu), načtení dat,
    /// hlášení výběru řádku a probíhajícího načítání. IDataGridProAgendu z něj vychází.
    /// </summary>
    public interface ISeznamSCudly : ISeznamProMenu
    {
        string UID { get; set; }

        /// <summary>True while the list is loading its data (the running-agenda list marks the agenda so).</summary>
        bool ProbihaNacitaniDat { get; }

        void Requery();

        event SynchronizeDelegate SynchronizeEvent;

        AvISynchronize ObjektProSynchronizaci { get; set; }
    }
}
