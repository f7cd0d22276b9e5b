using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Nastavení stránkování načítání seznamu (_eProjektUcastnikPagedP2O.Paging); číslo stránky a počet
    /// řádků na stránku nesou parametry where (PageNumber, RowsPerPage).
    /// </summary>
    [Serializable]
    public class DataPaging
    {
    }
}
