/*
 * Group box that adds nothing to the WinForms GroupBox.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    public class AvGroupBox : GroupBox
    {
    }
}
