namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Souhrn sloupce v součtovém řádku seznamu.
    /// </summary>
    public enum SummaryType
    {
        Sum
    }
}
