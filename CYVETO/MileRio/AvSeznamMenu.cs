using System.Linq;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.MileRio
{
    /// <summary>
    /// The menu of an agenda: its items (add, edit, delete, print, ...) as a tool strip the frame of the agenda
    /// shows over its list (AvFramesSeznamDetail.AddToGridMenu). Items of the Toolbar group get a button, a
    /// SEPARATOR item a separator before it; clicking a button raises the item's OnItemClick.
    /// </summary>
    public class AvSeznamMenu : UserControl
    {
        public delegate void ClickDelegate(string uid);

        /// <summary>One item of the menu.</summary>
        public class Item
        {
            [System.Flags]
            public enum ItemLocation { Toolbar = 1, Popup = 2, SEPARATOR = 4 }

            public Item(string id, string label, string description, ClickDelegate onItemClick)
            {
                ID = id;
                Label = label;
                Description = description;
                Group = ItemLocation.Toolbar;
                Enabled = true;
                if (onItemClick != null)
                    OnItemClick += onItemClick;
            }

            public string ID { get; set; }
            public string Label { get; set; }
            public string Description { get; set; }
            public string IcoFile { get; set; }
            /// <summary>The icon shown above the text.</summary>
            public string IcoFileNad { get; set; }
            /// <summary>The right the user needs for the item (e.g. "faktura_delete").</summary>
            public string Pravo { get; set; }
            public Shortcut Shortcut { get; set; }
            public ItemLocation Group { get; set; }
            /// <summary>The item a double click on a row of the list runs.</summary>
            public bool ItemForDoubleClick { get; set; }
            public bool Enabled { get; set; }

            /// <summary>Raised when the item is clicked, with its ID.</summary>
            public event ClickDelegate OnItemClick;

            public void Click()
            {
                if (Enabled && OnItemClick != null)
                    OnItemClick(ID);
            }
        }

        private readonly ToolStrip lista = new ToolStrip();
        private Item[] items = new Item[0];

        public AvSeznamMenu(PraAgenda agenda)
        {
            Agenda = agenda;
            lista.Dock = DockStyle.Top;
            lista.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(lista);
            Height = lista.PreferredSize.Height;
            Dock = DockStyle.Top;
        }

        public PraAgenda Agenda { get; private set; }
        public string Caption { get; set; }

        public Item[] Items
        {
            get { return items; }
        }

        /// <summary>The items of the menu in order; a null item (one the agenda does not have) is left out.</summary>
        public virtual void SetItems(Item[] items)
        {
            this.items = items == null ? new Item[0] : items.Where(i => i != null).ToArray();
            lista.Items.Clear();
            foreach (Item i in this.items)
            {
                if ((i.Group & Item.ItemLocation.SEPARATOR) != 0)
                    lista.Items.Add(new ToolStripSeparator());
                if ((i.Group & Item.ItemLocation.Toolbar) == 0)
                    continue;
                ToolStripButton b = new ToolStripButton(i.Label) { Name = i.ID, ToolTipText = i.Description, Enabled = i.Enabled };
                Item polozka = i;
                b.Click += delegate { polozka.Click(); };
                lista.Items.Add(b);
            }
        }

        /// <summary>Enables or disables the item of that ID (and its button).</summary>
        public void SetEnableOnMenuItem(string id, bool enable)
        {
            foreach (Item item in items.Where(i => i.ID == id))
                item.Enabled = enable;
            foreach (ToolStripItem t in lista.Items.Find(id, false))
                t.Enabled = enable;
        }

        /// <summary>The same for the agenda of that ID; also in its list when the list shows the menu items.</summary>
        public void SetEnableOnMenuItem(string agendaId, string itemId, bool enable)
        {
            SetEnableOnMenuItem(itemId, enable);
            if (Agenda != null && Agenda.ID == agendaId && Agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
                ((ISeznamSCudlySeVsemaVlastnostma)Agenda.Seznam).SetEnableOnMenuItem(itemId, enable);
        }

        /// <summary>
        /// The item for printing the history of a record; the history report needs the unique columns of the
        /// agenda (IUniqueColumns), so for another agenda it is null and the menu leaves it out.
        /// </summary>
        public Item GetItemPrintHistory(Item itemPrint, Item itemPrintHistory)
        {
            return Agenda is CYVETO.XAMLControls.Agendy.IUniqueColumns ? itemPrintHistory : null;
        }
    }
}
