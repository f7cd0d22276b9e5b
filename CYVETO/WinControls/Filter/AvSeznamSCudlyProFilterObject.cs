namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Podseznam (seznam s čudly), podle jehož řádků lze filtrovat nadřízený seznam; seznam jej vrací
    /// z GetSeznamyObjectProVyber.
    /// </summary>
    public class AvSeznamSCudlyProFilterObject
    {
    }
}
