using System.Collections.Generic;
using System.Linq;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.MileRio
{
    /// <summary>
    /// The menu of an agenda: its items (add, edit, delete, print, ...) shown over the list of the agenda.
    /// </summary>
    public class AvSeznamMenu
    {
        public delegate void ClickDelegate(string uid);

        /// <summary>One item of the menu.</summary>
        public class Item
        {
            [System.Flags]
            public enum ItemLocation { Toolbar = 1, Popup = 2, SEPARATOR = 4 }

            public Item(string id, string label, string description, string icoFile)
            {
                ID = id;
                Label = label;
                Description = description;
                IcoFile = icoFile;
                Group = ItemLocation.Toolbar;
                Enabled = true;
            }

            public string ID { get; set; }
            public string Label { get; set; }
            public string Description { get; set; }
            public string IcoFile { get; set; }
            /// <summary>The icon shown above the text.</summary>
            public string IcoFileNad { get; set; }
            /// <summary>The right the user needs for the item (e.g. "faktura_delete").</summary>
            public string Pravo { get; set; }
            public ItemLocation Group { get; set; }
            /// <summary>The item a double click on a row of the list runs.</summary>
            public bool ItemForDoubleClick { get; set; }
            public bool Enabled { get; set; }

            /// <summary>Raised when the item is clicked, with its ID.</summary>
            public event StringClickDelegate OnItemClick;

            public void Click()
            {
                if (OnItemClick != null)
                    OnItemClick(ID);
            }
        }

        private Item[] items = new Item[0];

        public AvSeznamMenu(PraAgenda agenda)
        {
            Agenda = agenda;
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
        }

        /// <summary>Enables or disables the item of that ID, also in the list of the agenda that shows the menu.</summary>
        public void SetEnableOnMenuItem(string agendaId, string itemId, bool enabled)
        {
            foreach (Item item in items.Where(i => i.ID == itemId))
                item.Enabled = enabled;
            if (Agenda != null && Agenda.ID == agendaId && Agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
                ((ISeznamSCudlySeVsemaVlastnostma)Agenda.Seznam).SetEnableOnMenuItem(itemId, enabled);
        }

        /// <summary>The item for printing the history, when the agenda keeps a history of its records (else null: the menu leaves it out).</summary>
        public Item GetItemPrintHistory(Item itemPrint, Item itemPrintHistory)
        {
            if (Agenda == null || string.IsNullOrEmpty(Agenda.SQLObjectNameProHistorii))
                return null;
            return itemPrintHistory;
        }
    }
}
