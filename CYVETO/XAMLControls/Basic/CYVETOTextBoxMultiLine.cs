using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Text field of several lines (Enter makes a new line, long lines wrap).
    /// </summary>
    public class CYVETOTextBoxMultiLine : CYVETOTextBox
    {
        public CYVETOTextBoxMultiLine()
        {
            textBox.AcceptsReturn = true;
            textBox.TextWrapping = TextWrapping.Wrap;
            textBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }
    }
}
