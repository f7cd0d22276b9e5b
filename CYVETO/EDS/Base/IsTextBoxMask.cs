using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Pole s maskou panelů formuláře EDS.
    /// </summary>
    public class IsTextBoxMask : AvTextBoxMask
    {
    }
}
