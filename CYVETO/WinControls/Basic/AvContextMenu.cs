/*
 * WinForms context menu that can be built empty, from one AvMenuItem, or from an array of them.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    public class AvContextMenu : ContextMenu
    {
        public AvContextMenu()
        {
        }

        public AvContextMenu(AvMenuItem item) : base(new MenuItem[] { item })
        {
        }

        public AvContextMenu(AvMenuItem[] items) : base(items)
        {
        }
    }
}
