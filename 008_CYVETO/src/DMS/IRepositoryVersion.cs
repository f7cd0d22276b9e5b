namespace CYVETO.DMS
{
    /// <summary>
    /// Verze souboru uložená v úložišti DMS (implementuje cDMSVerzeSouboru). Volající nepoužívají
    /// žádný člen, rozhraní jen označuje verzi souboru.
    /// </summary>
    public interface IRepositoryVersion
    {
    }
}
