namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů činnosti (výkonová struktura).
    /// </summary>
    public class CiselnikKodyCinnost : CYVETO.WinControls.Custom.AvCiselnik
    {
    }
}
