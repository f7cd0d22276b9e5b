using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Popisek panelů formuláře EDS.
    /// </summary>
    public class IsLabel : AvLabel
    {
    }
}
