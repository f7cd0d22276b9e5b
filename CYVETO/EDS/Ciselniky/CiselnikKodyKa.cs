using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kapitol; nabízí kapitoly uživatele CUzivatel_id.
    /// </summary>
    public class CiselnikKodyKa : CiselnikEDSFormular
    {
        public CiselnikKodyKa()
            : base("_eKodyKapitola", "kod", "popis")
        {
        }

        /// <summary>
        /// Uživatel, jehož kapitoly číselník nabízí.
        /// </summary>
        public DBGuid CUzivatel_id { get; set; }
    }
}
