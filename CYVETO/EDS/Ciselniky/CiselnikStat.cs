namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník států.
    /// </summary>
    public class CiselnikStat : CiselnikEDSFormular
    {
        /// <summary>
        /// Key id, display kod, detail popis, with no extra fallback columns.
        /// </summary>
        public CiselnikStat()
            : base("cStat", "kod", "popis")
        {
        }
    }
}
