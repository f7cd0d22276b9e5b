namespace CYVETO.MileRio
{
    /// <summary>
    /// rozhraní pro View objekty k filtrování dle platnosti od do
    /// </summary>
	public interface IPlatnostOdDo
    {
        /// <summary>
        /// Filtering between PlatnostOd and PlatnostDo takes the session and SQL object name into
        /// account.
        /// </summary>
        DBGuid SessionId { get; }
        string SQLObjectName { get; }
        string ID { get; }
        DBDateTime PlatnostOd { get; set; }
        DBDateTime PlatnostDo { get; set; }
        /// <summary>
        /// Loads one record by ID; the result is the base type and callers cast it.
        /// </summary>
        SmallBaseObject ClientLoad(string ID);
    }
}
