namespace CYVETO.Sestavy
{
    /// <summary>
    /// Nastavení obecné sestavy ze seznamu (sloupce, řazení, filtr) v definici sestavy.
    /// Nejmenší verze, aby se DefiniceSestavy přeložila; vlastnosti, které čte ReportUtility, doplní vlastník.
    /// </summary>
    public class GeneralReport
    {
    }
}
