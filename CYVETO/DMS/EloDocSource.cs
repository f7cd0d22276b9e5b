namespace CYVETO.DMS
{
    /// <summary>
    /// slouží především pro určení, zda je dokument nově dodaný s novým číslem jednacím,
    /// nově dodaný v rámci nového EmailuREf (který je ve tvaru 180314003245.pst.msg),
    /// nebo že se jedná o dokument checkovaný do ELO, 
    /// resp. o dokument checkovaný z ELO
    /// </summary>
    public enum EloDocSource
    {
        /// <summary>
        /// Zero is the enum default, so an unset field reads as a newly created document.
        /// </summary>
        NewlyCreated = 0,
        CheckedIn = 1,
        CheckedOut = 2
    }
}
