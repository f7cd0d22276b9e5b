using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Výběr formy poskytnutí dotace; Kod je kód vybrané formy.
    /// </summary>
    public class DDFormaDotace : DropDownComboBox
    {
    }
}
