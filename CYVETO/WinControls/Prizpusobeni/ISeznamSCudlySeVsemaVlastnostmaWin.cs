namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// WinForms seznam se všemi vlastnostmi: k obecnému rozhraní přidává definici filtru a podseznamy pro výběr
    /// ve formuláři filtru (typy z CYVETO.WinControls.Filter).
    /// </summary>
    public interface ISeznamSCudlySeVsemaVlastnostmaWin : ISeznamSCudlySeVsemaVlastnostma
    {
        CYVETO.WinControls.Filter.cDefiniceFiltru Definice { get; set; }
        CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[] GetSeznamyObjectProVyber();
        CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] GetSeznamyDefOnlyProVyber();
    }
}
