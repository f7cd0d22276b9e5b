namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Úroveň přístupu
    /// </summary>
    public enum Pristupnosti
    {
        /// <summary>
        /// Ascending access level; the default value 0 means access denied.
        /// </summary>
        PristupOdmitnut = 0,
        PouzeCteni = 1,
        PlnyPristup = 2
    }
}
