namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník středisek EDS; nabízí střediska modulu Modul (identifikátor aplikace).
    /// </summary>
    public class ciselnikStrediskoEDS : CiselnikEDSFormular
    {
        public ciselnikStrediskoEDS()
            : base("cStredisko", "kod", "popis")
        {
        }

        /// <summary>
        /// Modul (identifikátor aplikace), jehož střediska číselník nabízí.
        /// </summary>
        public string Modul { get; set; }
    }
}
