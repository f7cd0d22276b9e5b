namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník záznamových jednotek RSP (paragraf odvětvového třídění).
    /// </summary>
    public class CiselnikRSPKodyZaznamovaJednotka : CiselnikEDSFormular
    {
        public CiselnikRSPKodyZaznamovaJednotka()
            : base("cRSPKodyZaznamovaJednotka", "kod", "popis")
        {
        }
    }
}
