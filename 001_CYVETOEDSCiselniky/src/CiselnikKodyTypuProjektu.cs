namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník typů projektu (akce); kód je kodTypProjektu, popis je popis typu.
    /// </summary>
    public class CiselnikKodyTypuProjektu : CiselnikEDSFormular
    {
        public CiselnikKodyTypuProjektu()
            : base("_eKodyTypuProjektu", "kodTypProjektu", "popis")
        {
        }
    }
}
