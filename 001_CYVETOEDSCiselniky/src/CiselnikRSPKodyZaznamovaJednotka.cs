namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník záznamových jednotek RSP (paragraf odvětvového třídění).
    /// </summary>
    public class CiselnikRSPKodyZaznamovaJednotka : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
