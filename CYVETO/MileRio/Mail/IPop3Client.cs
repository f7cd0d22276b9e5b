namespace CYVETO.MileRio.Mail
{
/// <summary>
/// Informuje o situaci, která může a nemusela zapříčinit chybu
/// </summary>
/// <param name="WarningText">Popis situace</param>
/// <param name="Response">Odpověď serveru na prováděnou akci</param>
public delegate void WarningHandler(string WarningText, string Response);
}
