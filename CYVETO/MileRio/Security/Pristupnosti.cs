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
        PlnyPristup = 2,
        /// <summary>Pravo zapisu: plny pristup (AvTextBox3Point povoluje tlacitko jen pri nem).</summary>
        Zapis = PlnyPristup
    }
}
