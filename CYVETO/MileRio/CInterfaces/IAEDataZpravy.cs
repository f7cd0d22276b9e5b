namespace CYVETO.MileRio.CInterfaces
{
    /// <summary>
    /// Data IAE zprávy; Params jsou klíče vlastních parametrů, se kterými IIAEUtils.VytvoritZpravyKod zprávy vytváří
    /// (žádný volající zatím žádný klíč nepoužívá).
    /// </summary>
    public class IAEDataZpravy
    {
        public enum Params
        {
        }
    }
}
