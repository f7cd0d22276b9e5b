using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Tlacitko "···" vedle AvTextBoxu v AvTextBox3Point, otevira ciselnik (Click).
    /// </summary>
    public class AvPoint : Button
    {
    }
}
