namespace CYVETO.MileRio
{
    /// <summary>
    /// rozhraní pro modul definice organizace
    /// </summary>
    public interface IDefiniceOrganizace
    {
        /// <summary>
        /// vrací Osobní číslo s daným počtem číslic
        /// </summary>
        int OsobniCisloPocetCifer { get; }
    }
}
