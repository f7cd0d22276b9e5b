using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.MileRio
{
    /// <summary>
    /// MINIMAL version written for the EDS form window (branch formwin); the MileRio core owner's
    /// version replaces it. Menu (tool bar) of an agenda: one button per Item.
    /// </summary>
    public class AvSeznamMenu : UserControl
    {
        public delegate void ClickDelegate(string uid);

        public class Item
        {
            public Item(string id, string label, string description, string pravo)
            {
                this.ID = id;
                this.Label = label;
                this.Description = description;
                this.Pravo = pravo;
            }

            public string ID { get; set; }
            public string Label { get; set; }
            public string Description { get; set; }
            public string Pravo { get; set; }

            public event ClickDelegate OnItemClick;

            public void Click()
            {
                if (this.OnItemClick != null)
                    this.OnItemClick(this.ID);
            }
        }

        private readonly ToolStrip lista = new ToolStrip();
        private readonly Dictionary<string, ToolStripButton> tlacitka = new Dictionary<string, ToolStripButton>();

        public AvSeznamMenu()
        {
            this.lista.Dock = DockStyle.Fill;
            this.Controls.Add(this.lista);
            this.Items = new Item[0];
        }

        public AvSeznamMenu(PraAgenda agenda)
            : this()
        {
            this.Agenda = agenda;
        }

        public PraAgenda Agenda { get; private set; }

        public Item[] Items { get; private set; }

        public virtual void SetItems(Item[] items)
        {
            this.Items = items;
            this.lista.Items.Clear();
            this.tlacitka.Clear();
            foreach (Item item in items)
            {
                Item polozka = item;
                ToolStripButton tlacitko = new ToolStripButton(item.Label);
                tlacitko.ToolTipText = item.Description;
                tlacitko.Click += (s, e) => polozka.Click();
                this.tlacitka[item.ID] = tlacitko;
                this.lista.Items.Add(tlacitko);
            }
        }

        public void SetEnableOnMenuItem(string agendaId, string itemId, bool enabled)
        {
            ToolStripButton tlacitko;
            if (this.tlacitka.TryGetValue(itemId, out tlacitko))
                tlacitko.Enabled = enabled;
        }
    }
}
