namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník typů projektu s vazbou na předchozí typ.
    /// </summary>
    public class CiselnikKodyTypyProjektuVazba : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
