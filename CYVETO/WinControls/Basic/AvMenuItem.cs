using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Položka menu agendy; UID ji pojmenuje pro zapínání a vypínání, ParentUID určuje nadřízenou položku.
    /// </summary>
    public class AvMenuItem : MenuItem, IUID
    {
        private string uid = "";
        private string parentUID = "";
        private Image icon;
        private Bitmap iconTmp;
        private string probihaAkce = "";

        public AvMenuItem()
        {
        }

        public AvMenuItem(string text, EventHandler onClick) : base(text, onClick)
        {
        }

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        public string ParentUID
        {
            get { return parentUID; }
            set { parentUID = value; }
        }

        public Image Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public Bitmap IconTmp
        {
            get { return iconTmp; }
            set { iconTmp = value; }
        }

        public string ProbihaAkce
        {
            get { return probihaAkce; }
            set { probihaAkce = value; }
        }

        /// <summary>
        /// The menu that holds this item; its Items are the items beside this one (SeznamSpustenychAgendLight
        /// finds an item's position there, as in a tool strip).
        /// </summary>
        public MenuOwner Owner
        {
            get { return Parent == null ? null : new MenuOwner(Parent); }
        }

        public class MenuOwner
        {
            private readonly Menu menu;

            public MenuOwner(Menu menu)
            {
                this.menu = menu;
            }

            public Menu.MenuItemCollection Items
            {
                get { return menu.MenuItems; }
            }
        }

        public void Add(int index, AvMenuItem item)
        {
            MenuItems.Add(index, item);
        }
    }
}
