/*
 * Builds a save button with a drop-down arrow from three fixed items: OK, which starts hidden,
 * then Uložit and Uložit a přidat. RefreshMenu makes the first visible item, in that order, the
 * action of the main button and puts the other visible items in the context menu. The arrow shows
 * only when the menu has entries. A change to an item's Visible takes effect only on the next
 * RefreshMenu, which the constructor calls once.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Save button of the edit forms: the first visible item is the button itself, the other visible
    /// items are in its drop-down menu. Hiding or showing an item takes effect on RefreshMenu.
    /// </summary>
    public class CYVETOSplitButton : UserControl
    {
        private readonly Button tlacitko = new Button { MinWidth = 90 };
        private readonly Button sipka = new Button { Content = "▾", Width = 18 };
        private readonly ContextMenu menu = new ContextMenu();
        /// <summary>
        /// Item run by the main button; null when no item is visible.
        /// </summary>
        private CYVETOSplitButtonItem hlavni;

        public CYVETOSplitButton()
        {
            ItemOK = new CYVETOSplitButtonItem("OK") { Visible = false };
            ItemUloz = new CYVETOSplitButtonItem("Uložit");
            ItemUlozAPridej = new CYVETOSplitButtonItem("Uložit a přidat");
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(tlacitko);
            panel.Children.Add(sipka);
            Content = panel;
            // The null check covers the case where every item is hidden.
            tlacitko.Click += (s, e) => { if (hlavni != null) hlavni.PerformClick(); };
            sipka.Click += (s, e) => { menu.PlacementTarget = tlacitko; menu.IsOpen = true; };
            RefreshMenu();
        }

        public CYVETOSplitButtonItem ItemOK { get; private set; }

        public CYVETOSplitButtonItem ItemUloz { get; private set; }

        public CYVETOSplitButtonItem ItemUlozAPridej { get; private set; }

        public void RefreshMenu()
        {
            // With the defaults, OK is hidden, so the main button reads "Uložit" and the menu
            // holds only "Uložit a přidat".
            CYVETOSplitButtonItem[] viditelne = new[] { ItemOK, ItemUloz, ItemUlozAPridej }.Where(i => i.Visible).ToArray();
            hlavni = viditelne.FirstOrDefault();
            tlacitko.Content = hlavni == null ? "" : hlavni.Text;
            tlacitko.IsEnabled = hlavni != null;
            // Clearing first keeps repeated calls from adding duplicate entries.
            menu.Items.Clear();
            foreach (CYVETOSplitButtonItem item in viditelne.Skip(1))
            {
                MenuItem mi = new MenuItem { Header = item.Text };
                // The local copy gives each menu handler its own item.
                CYVETOSplitButtonItem i = item;
                mi.Click += (s, e) => i.PerformClick();
                menu.Items.Add(mi);
            }
            sipka.Visibility = menu.Items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
