using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kapitol; nabízí kapitoly uživatele CUzivatel_id.
    /// </summary>
    public class CiselnikKodyKa : CYVETO.WinControls.Custom.AvCiselnik
    {
        /// <summary>
        /// Uživatel, jehož kapitoly číselník nabízí.
        /// </summary>
        public DBGuid CUzivatel_id { get; set; }
    }
}
