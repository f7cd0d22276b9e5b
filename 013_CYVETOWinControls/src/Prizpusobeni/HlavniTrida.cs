namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Minimal HlavniTrida (written under the MileRio core issue for InnerSession; the start issue owns
    /// it): the customisation of the running application (EDSFormPrizpusobeni, SMVSFormPrizpusobeni).
    /// </summary>
    public static class HlavniTrida
    {
        public static IPrizpusobeni Instance { get; set; }
    }
}
