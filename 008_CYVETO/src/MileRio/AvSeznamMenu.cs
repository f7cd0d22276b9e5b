using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Menu (lišta tlačítek) agendy: položky Item s ID; klik na položku volá její OnItemClick s ID položky.
    /// Prázdná místa (null) v SetItems se vynechají.
    /// </summary>
    public class AvSeznamMenu : UserControl
    {
        public delegate void ClickDelegate(string uid);

        /// <summary>
        /// Položka menu agendy.
        /// </summary>
        public class Item
        {
            [Flags]
            public enum ItemLocation
            {
                Toolbar = 1,
                Popup = 2,
                SEPARATOR = 4
            }

            private string id;
            private string label;
            private string description;
            private string icoFile;
            private string icoFileNad;
            private string pravo;
            private Shortcut shortcut = Shortcut.None;
            private ItemLocation group = ItemLocation.Toolbar | ItemLocation.Popup;
            private bool itemForDoubleClick;

            public event ClickDelegate OnItemClick;

            public Item(string id, string label, string description, ClickDelegate onItemClick)
            {
                this.id = id;
                this.label = label;
                this.description = description;
                if (onItemClick != null)
                    OnItemClick += onItemClick;
            }

            public string ID { get { return id; } set { id = value; } }
            public string Label { get { return label; } set { label = value; } }
            public string Description { get { return description; } set { description = value; } }
            public string IcoFile { get { return icoFile; } set { icoFile = value; } }
            public string IcoFileNad { get { return icoFileNad; } set { icoFileNad = value; } }
            public string Pravo { get { return pravo; } set { pravo = value; } }
            public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; } }
            public ItemLocation Group { get { return group; } set { group = value; } }

            /// <summary>
            /// Položka, kterou spustí dvojklik v seznamu agendy.
            /// </summary>
            public bool ItemForDoubleClick { get { return itemForDoubleClick; } set { itemForDoubleClick = value; } }

            /// <summary>
            /// Provede položku (jako klik).
            /// </summary>
            public void Click()
            {
                if (OnItemClick != null)
                    OnItemClick(id);
            }
        }

        private readonly PraAgenda agenda;
        private Item[] items = new Item[0];
        private readonly ToolStrip lista;
        private string caption = "";

        public AvSeznamMenu(PraAgenda agenda)
        {
            this.agenda = agenda;
            lista = new ToolStrip();
            lista.Dock = DockStyle.Top;
            lista.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(lista);
            Height = lista.PreferredSize.Height;
            Dock = DockStyle.Top;
        }

        public PraAgenda Agenda
        {
            get { return agenda; }
        }

        public Item[] Items
        {
            get { return items; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// Nastaví položky menu a postaví z nich tlačítka lišty (Toolbar) a oddělovače (SEPARATOR).
        /// </summary>
        public virtual void SetItems(Item[] items)
        {
            List<Item> seznam = new List<Item>();
            foreach (Item i in items)
                if (i != null)
                    seznam.Add(i);
            this.items = seznam.ToArray();
            lista.Items.Clear();
            foreach (Item i in this.items)
            {
                if ((i.Group & Item.ItemLocation.SEPARATOR) != 0)
                    lista.Items.Add(new ToolStripSeparator());
                if ((i.Group & Item.ItemLocation.Toolbar) == 0)
                    continue;
                ToolStripButton b = new ToolStripButton(i.Label);
                b.Name = i.ID;
                b.ToolTipText = i.Description;
                Item polozka = i;
                b.Click += delegate { polozka.Click(); };
                lista.Items.Add(b);
            }
        }

        /// <summary>
        /// Zapne nebo vypne tlačítko položky s daným ID.
        /// </summary>
        public void SetEnableOnMenuItem(string id, bool enable)
        {
            ToolStripItem[] nalezene = lista.Items.Find(id, false);
            foreach (ToolStripItem t in nalezene)
                t.Enabled = enable;
        }

        /// <summary>
        /// Položka tisku historie, která v menu stojí hned za tiskem.
        /// </summary>
        public Item GetItemPrintHistory(Item itemPrint, Item itemPrintHistory)
        {
            return itemPrint == null ? null : itemPrintHistory;
        }
    }
}
