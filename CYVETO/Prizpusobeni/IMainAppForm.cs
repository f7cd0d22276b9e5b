namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Hlavní okno aplikace, jak jej vrací CYVETOAplication.Instance.GetMainAppFormObject().
    /// </summary>
    public interface IMainAppForm
    {
        /// <summary>Obnoví stavový řádek (po zavření agendy).</summary>
        void UpdateStatusBar();

        /// <summary>Obnoví zobrazení účetního období (po změně účetního roku).</summary>
        void RefreshUcetniObdobiStatusBar();
    }
}
