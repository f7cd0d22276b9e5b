namespace CYVETO.DMS
{
    /// <summary>
    /// Kind of a DMS storage (cDMSTypUloziste.GetTypUloziste): the ELO DMS, files in the database (VDB), or not known.
    /// </summary>
    public enum TypUloziste
    {
        none,
        vdb,
        elo
    }
}
