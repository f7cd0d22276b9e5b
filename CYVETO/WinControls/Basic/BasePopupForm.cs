/*
 * Hosts a lookup's drop-down list in a resizable tool window: a fill panel for the subclass's list
 * sits above a 30-pixel strip whose Filter, Clear filter and Columns buttons call the virtual
 * hooks filter, unfilter and customColumns. The sestaveno flag makes SestavForm run once per
 * instance, before the first display. All closing goes through zavriCiselnik, and the zaviram flag
 * stops it from running twice while one close is in progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Rozbalovací okno číselníku (ObjektCiselnik) pod jeho polem. Potomek v SestavForm postaví seznam do
    /// hlavniPanel; ShowMe jej poprvé sestaví, vybere aktuální hodnotu (SetKey) a ukáže okno. Enter nebo
    /// zavriCiselnik(true) vybere hodnotu, kterou vrátí predZavrenim; Esc a ztráta fokusu okno zavřou bez výběru
    /// (ztráta fokusu ne, dokud je noClose).
    /// </summary>
    public class BasePopupForm : Form
    {
        /// <summary>
        /// Subclasses put the list here in SestavForm; it fills whatever the button strip leaves.
        /// </summary>
        protected Panel hlavniPanel;
        protected AvButton btnFilter;
        protected AvButton btnUnFilter;
        protected AvButton btnCustCol;
        /// <summary>
        /// When true, losing focus leaves the window open; Esc and Enter still close it.
        /// </summary>
        protected bool noClose;
        private readonly Panel panelTlacitek;
        private AvCiselnik objektCiselnik;
        private bool sestaveno;
        /// <summary>
        /// Set only while zavriCiselnik runs, because Close can raise deactivation, which would
        /// call zavriCiselnik again.
        /// </summary>
        private bool zaviram;

        public BasePopupForm()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            // Manual, because ShowMe places the window itself under the lookup field.
            StartPosition = FormStartPosition.Manual;
            // The form sees Esc and Enter before the focused list control does.
            KeyPreview = true;
            Size = new Size(500, 300);
            hlavniPanel = new Panel();
            hlavniPanel.Dock = DockStyle.Fill;
            panelTlacitek = new Panel();
            panelTlacitek.Dock = DockStyle.Bottom;
            panelTlacitek.Height = 30;
            btnFilter = PridejTlacitko("Filtr", 4);
            btnUnFilter = PridejTlacitko("Zrušit filtr", 88);
            btnCustCol = PridejTlacitko("Sloupce", 172);
            btnFilter.Click += delegate { filter(); };
            btnUnFilter.Click += delegate { unfilter(); };
            btnCustCol.Click += delegate { customColumns(); };
            Controls.Add(hlavniPanel);
            // The strip is added last, so it is docked first and keeps its 30 pixels at the
            // bottom; the fill panel takes the rest.
            Controls.Add(panelTlacitek);
        }

        /// <summary>
        /// Buttons are 80 wide at x = 4, 88 and 172, which leaves 4 pixels between them.
        /// </summary>
        private AvButton PridejTlacitko(string text, int x)
        {
            AvButton b = new AvButton();
            b.Text = text;
            b.Location = new Point(x, 3);
            b.Size = new Size(80, 24);
            panelTlacitek.Controls.Add(b);
            return b;
        }

        public AvCiselnik ObjektCiselnik
        {
            get { return objektCiselnik; }
            set { objektCiselnik = value; }
        }

        public virtual void SestavForm()
        {
        }

        public virtual void SetKey(string key)
        {
        }

        protected virtual void refreshData()
        {
        }

        /// <summary>
        /// Klíč vybraného řádku (null = nic vybráno).
        /// </summary>
        protected virtual string predZavrenim()
        {
            return null;
        }

        protected virtual void customColumns()
        {
        }

        protected virtual void filter()
        {
        }

        protected virtual void unfilter()
        {
        }

        public virtual void ShowMe()
        {
            if (!sestaveno)
            {
                SestavForm();
                sestaveno = true;
            }
            if (objektCiselnik != null)
            {
                // The screen point of the field's bottom-left corner, so the popup opens directly
                // below the field.
                Location = objektCiselnik.PointToScreen(new Point(0, objektCiselnik.Height));
                SetKey(objektCiselnik.Key);
            }
            TopMost = true;
            Show();
            Activate();
        }

        /// <summary>
        /// Zavře okno; s vybrat převezme do číselníku klíč, který vrátí predZavrenim.
        /// </summary>
        protected void zavriCiselnik(bool vybrat)
        {
            if (zaviram)
                return;
            zaviram = true;
            try
            {
                // Called even for Esc, but its key is used only when vybrat is true and it is not
                // null.
                string klic = predZavrenim();
                if (vybrat && klic != null && objektCiselnik != null)
                    objektCiselnik.Key = klic;
                Close();
            }
            finally
            {
                // Cleared in finally, so an exception from predZavrenim or the Key setter does not
                // leave closing blocked.
                zaviram = false;
            }
        }

        protected string vratSessionId()
        {
            return CYVETO.MileRio.Session.Current.ID.ToString();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call comes first, so KeyDown subscribers run before the window closes.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
                zavriCiselnik(false);
            else if (e.KeyCode == Keys.Enter)
                zavriCiselnik(true);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Deactivation of a window that is already hidden does not start another close.
            if (!noClose && Visible)
                zavriCiselnik(false);
        }
    }
}
