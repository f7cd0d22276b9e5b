namespace CYVETO.MileRio.Mail
{
    /// <summary>
    /// Stav připojení k poštovní schránce
    /// </summary>
    public enum Pop3ConnectionStateEnum
    {
        /// <summary>
        /// Pokud se jedná o nový nebo je-li spojení uzavřeno
        /// </summary>
        None,

        /// <summary>
        /// Poštovní schránka není připojena
        /// </summary>
        Disconnected,

        /// <summary>
        /// Spojení je autentifikováno
        /// </summary>
        Authorization,

        /// <summary>
        /// Připojeno k poštovní schránce
        /// </summary>
        Connected,

        /// <summary>
        /// Spojení je uzavřeno
        /// </summary>
        Closed
    }
}
