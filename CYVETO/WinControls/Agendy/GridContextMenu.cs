using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Kontextové menu, které agenda dává svému seznamu (položky AvMenuItem, "OPRAV" je akce dvojkliku).
    /// Seznam jej podle typu pozná od jiných menu a pamatuje si ho.
    /// </summary>
    public class GridContextMenu : AvContextMenu
    {
    }
}
