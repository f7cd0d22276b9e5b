using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Tlačítko Uložit detailu s nabídkou: Uložit, Uložit a přidat, OK, Výchozí nastavení. Formulář zapíná
    /// položky (Visible, Enabled) a pak volá RefreshMenu. Je-li viditelná jediná položka, klik ji rovnou provede,
    /// jinak tlačítko nabídne viditelné položky.
    /// </summary>
    public class AvButtonUloz : AvButton
    {
        private readonly MenuItem itemUloz = new MenuItem("Uložit");
        private readonly MenuItem itemUlozAPridej = new MenuItem("Uložit a přidat");
        private readonly MenuItem itemOK = new MenuItem("OK");
        private readonly MenuItem itemVychoziNastaveni = new MenuItem("Výchozí nastavení");
        private readonly ContextMenu nabidka;

        public AvButtonUloz()
        {
            itemOK.Visible = false;
            itemVychoziNastaveni.Visible = false;
            nabidka = new ContextMenu(new MenuItem[] { itemUloz, itemUlozAPridej, itemOK, itemVychoziNastaveni });
            RefreshMenu();
        }

        public MenuItem ItemUloz { get { return itemUloz; } }
        public MenuItem ItemUlozAPridej { get { return itemUlozAPridej; } }
        public MenuItem ItemOK { get { return itemOK; } }
        public MenuItem ItemVychoziNastaveni { get { return itemVychoziNastaveni; } }

        /// <summary>
        /// Text tlačítka podle viditelných položek: první z nich, se šipkou, když jich je víc.
        /// </summary>
        public void RefreshMenu()
        {
            MenuItem prvni = null;
            int pocet = 0;
            foreach (MenuItem mi in nabidka.MenuItems)
                if (mi.Visible)
                {
                    if (prvni == null)
                        prvni = mi;
                    pocet++;
                }
            Text = prvni == null ? "" : prvni.Text + (pocet > 1 ? " ▾" : "");
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            MenuItem jedina = null;
            int pocet = 0;
            foreach (MenuItem mi in nabidka.MenuItems)
                if (mi.Visible && mi.Enabled)
                {
                    jedina = mi;
                    pocet++;
                }
            if (pocet == 1)
                jedina.PerformClick();
            else if (pocet > 1)
                nabidka.Show(this, new Point(0, Height));
        }
    }
}
