using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Pole pro datum panelů formuláře EDS.
    /// </summary>
    public class IsTextBoxDatum : AvTextBoxDatum
    {
    }
}
