namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Přizpůsobení běžící aplikace: program je nastaví při startu před inicializací
    /// (EDSFormPrizpusobeni nebo SMVSFormPrizpusobeni), knihovny se jej ptají na ikony, registry, seznamy.
    /// </summary>
    public static class HlavniTrida
    {
        public static IPrizpusobeni Instance { get; set; }
    }
}
