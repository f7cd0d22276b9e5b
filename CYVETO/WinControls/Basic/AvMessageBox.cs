/*
 * Each Show overload fills in one missing argument and passes the rest down: the caption defaults
 * to Application.ProductName, then an OK button with no icon, then the first button as the
 * default. The last overload hands everything to MessageBox.Show.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Hlášení uživateli; titulek okna je název aplikace, když volající žádný nedá.
    /// </summary>
    public class AvMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, Application.ProductName);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
