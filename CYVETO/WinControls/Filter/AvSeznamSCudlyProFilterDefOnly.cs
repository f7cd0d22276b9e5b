namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Podseznam pro filtr daný jen definicí (bez vytvořeného seznamu); seznam jej vrací z GetSeznamyDefOnlyProVyber.
    /// </summary>
    public class AvSeznamSCudlyProFilterDefOnly
    {
    }
}
