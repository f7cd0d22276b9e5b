using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Panel (podklad) panelů formuláře EDS.
    /// </summary>
    public class IsPanel : AvPanel
    {
    }
}
