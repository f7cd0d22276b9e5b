namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník měn.
    /// </summary>
    public class CiselnikMena : CiselnikEDSFormular
    {
        /// <summary>
        /// Data appear only if the form data holds a table named cMena.
        /// </summary>
        public CiselnikMena()
            : base("cMena", "kod", "popis")
        {
        }
    }
}
