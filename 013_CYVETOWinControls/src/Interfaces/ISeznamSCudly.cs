namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Seznam agendy (mřížka nebo strom): vybraný řádek a obnovení dat (ISeznamProMenu), synchronizace detailu
    /// a načtení dat (IDataGridProAgendu), hlášení probíhajícího načítání.
    /// </summary>
    public interface ISeznamSCudly : ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu
    {
        string UID { get; set; }

        /// <summary>True while the list is loading its data (the running-agenda list marks the agenda so).</summary>
        bool ProbihaNacitaniDat { get; }
    }
}
