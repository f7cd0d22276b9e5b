namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// vrací se na startu navrhování formuláře. Pokud OK, načtou se aktuální data, pokud ne, informace se zobrazí v popup detail.
    /// </summary>
    public enum VysledekNavrhuEnum
    {
        OK = 0,
        /// <summary>
        /// Returned when the project is locked.
        /// </summary>
        ErrUzamcen = 1,
        /// <summary>
        /// Returned when the project is open in another draft.
        /// </summary>
        ErrVJinemNavrhu = 2
    }


}
