namespace CYVETO.MileRio
{
    /// <summary>
    /// rozhraní pro řízení rekurzivního uvolňování paměti při unloadu objektů crPages
    /// </summary>
    public interface IControlRekUvolnPamet
    {
        /// <summary>
        /// Read before recursive memory release so the same object is not processed twice.
        /// </summary>
        bool CtrlUzProselRekurzivnimUvolnovanimPameti { get; }
        /// <summary>
        /// Sets the flag; it has no way to clear it, so it is one-way for the instance.
        /// </summary>
        void NastavCtrlUzProselRekurzivnimUvolnovanimPameti();
    }
}
