/*
 * Builds a WinForms frame that holds one running agenda: a title strip with a close button, an
 * auto-sized menu strip, a fill panel for list and detail controls, and a status bar. Lists,
 * details and menus are kept in dictionaries keyed by UID. Adding a list or detail docks it into
 * the content panel and switches to it at once. SwitchTo shows the matching control and menu and
 * hides the rest. AgendaJeHotova and NastavProbihaZpracovaniDat switch the enabled state and the
 * status text, and OdstranSiObjekty forgets every registered control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.MileRio;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Rám spuštěné agendy v hlavním okně: nahoře nadpis s tlačítkem pro zavření, pod ním menu agendy,
    /// uprostřed seznam (AddToSeznam) nebo detail (AddToDetail) podle SwitchTo, dole stavový řádek.
    /// Dokud agenda není sestavená (AgendaJeHotova(false)), je obsah zakázaný.
    /// </summary>
    public class AvFramesSeznamDetail : UserControl
    {
        private readonly Label lblNadpis;
        private readonly Button btnKonec;
        private readonly Panel panelNadpis;
        private readonly Panel panelMenu;
        private readonly Panel panelObsah;
        private readonly StatusBar statusBar;
        /// <summary>
        /// Lists and details share the content panel; a UID registered in both resolves to the
        /// detail in SwitchTo.
        /// </summary>
        private readonly Dictionary<string, Control> seznamy = new Dictionary<string, Control>();
        private readonly Dictionary<string, Control> detaily = new Dictionary<string, Control>();
        /// <summary>
        /// Menus are kept apart from the content so that SwitchTo can show only the menu with the
        /// same UID.
        /// </summary>
        private readonly Dictionary<string, AvSeznamMenu> menu = new Dictionary<string, AvSeznamMenu>();
        private PraAgenda agenda;
        /// <summary>
        /// The UID passed to EndButtonClick when the X button is pressed.
        /// </summary>
        private string uid = "";
        private string uidXML = "";
        private string dalsiWhere = "";
        private bool modAddParams;
        private bool vsechnyVyrazy;
        private object pictureBoxProNevyplneny;
        private Control controlProAddToToolbar;
        private Form mainForm;
        private bool odstranSiObjektyVolano;

        public event AvSeznamMenu.ClickDelegate EndButtonClick;

        public AvFramesSeznamDetail()
        {
            panelNadpis = new Panel();
            panelNadpis.Dock = DockStyle.Top;
            panelNadpis.Height = 26;
            panelNadpis.BackColor = Color.SteelBlue;
            lblNadpis = new Label();
            lblNadpis.Dock = DockStyle.Fill;
            lblNadpis.ForeColor = Color.White;
            lblNadpis.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            lblNadpis.TextAlign = ContentAlignment.MiddleLeft;
            btnKonec = new Button();
            btnKonec.Text = "X";
            btnKonec.Dock = DockStyle.Right;
            btnKonec.Width = 26;
            btnKonec.BackColor = SystemColors.Control;
            btnKonec.Click += new EventHandler(btnKonec_Click);
            // The button is added after the Fill label, so it is docked first on the right and the
            // label fills what is left.
            panelNadpis.Controls.Add(lblNadpis);
            panelNadpis.Controls.Add(btnKonec);
            panelMenu = new Panel();
            panelMenu.Dock = DockStyle.Top;
            // The menu strip grows to fit the menus stacked in it.
            panelMenu.AutoSize = true;
            panelObsah = new Panel();
            panelObsah.Dock = DockStyle.Fill;
            statusBar = new StatusBar();
            statusBar.Dock = DockStyle.Bottom;
            // Order matters: WinForms docks controls from the last added to the first, so the
            // status bar and the title take their edges first. The menu then docks below the
            // title, and the fill panel, added first, gets the space that remains.
            Controls.Add(panelObsah);
            Controls.Add(panelMenu);
            Controls.Add(panelNadpis);
            Controls.Add(statusBar);
        }

        public AvFramesSeznamDetail(PraAgenda agenda) : this()
        {
            this.agenda = agenda;
        }

        #region vlastnosti
        public string NadpisNadAgendou
        {
            get { return lblNadpis.Text; }
            set { lblNadpis.Text = value; }
        }

        /// <summary>
        /// Hiding the title also hides the close button.
        /// </summary>
        public bool JeSchovanyNadpis
        {
            get { return !panelNadpis.Visible; }
            set { panelNadpis.Visible = !value; }
        }

        public string UID { get { return uid; } set { uid = value; } }
        public string UIDXML { get { return uidXML; } set { uidXML = value; } }
        public string DalsiWhere { get { return dalsiWhere; } set { dalsiWhere = value; } }
        public bool ModAddParams { get { return modAddParams; } set { modAddParams = value; } }
        public bool VsechnyVyrazy { get { return vsechnyVyrazy; } set { vsechnyVyrazy = value; } }
        public object PictureBoxProNevyplneny { get { return pictureBoxProNevyplneny; } set { pictureBoxProNevyplneny = value; } }
        public Control ControlProAddToToolbar { get { return controlProAddToToolbar; } set { controlProAddToToolbar = value; } }

        /// <summary>
        /// Hlavní okno, ve kterém rám stojí.
        /// </summary>
        public Form thisform { get { return mainForm; } set { mainForm = value; } }

        public StatusBar StatusBar
        {
            get { return statusBar; }
        }

        /// <summary>
        /// Becomes true once OdstranSiObjekty has run and is never reset.
        /// </summary>
        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }
        #endregion

        #region metody
        public void AddToSeznam(Control seznam, string uid)
        {
            Pridej(seznamy, seznam, uid);
        }

        public void AddToDetail(Control detail, string uid)
        {
            Pridej(detaily, detail, uid);
        }

        private void Pridej(Dictionary<string, Control> kam, Control c, string uid)
        {
            // A null control is ignored: nothing is registered and the view does not switch.
            if (c == null)
                return;
            // A second control with the same UID replaces the dictionary entry; the earlier one
            // stays in the panel and is hidden by the SwitchTo below, since it no longer matches.
            kam[uid] = c;
            c.Dock = DockStyle.Fill;
            // Stops the same control from being added twice when it is registered again.
            if (!panelObsah.Controls.Contains(c))
                panelObsah.Controls.Add(c);
            SwitchTo(uid);
        }

        /// <summary>
        /// Vloží menu agendy nad seznam.
        /// </summary>
        public void AddToGridMenu(AvSeznamMenu menuAgendy, string uid)
        {
            // The menu is not hidden here; it stays visible until the next SwitchTo decides by
            // UID.
            menu[uid] = menuAgendy;
            menuAgendy.Dock = DockStyle.Top;
            panelMenu.Controls.Add(menuAgendy);
        }

        /// <summary>
        /// Sestaví detail agendy (její Detail) a ukáže jej.
        /// </summary>
        public void SestavDetail(PraAgenda agenda, bool novy)
        {
            // The agenda's ID serves as the UID, so the detail is shown at once; novy is not read.
            this.agenda = agenda;
            AddToDetail(agenda.Detail as Control, agenda.ID);
        }

        /// <summary>
        /// Ukáže seznam (u detailu detail) s daným UID a ostatní schová; neznámé UID schová vše.
        /// </summary>
        public void SwitchTo(string uid)
        {
            Control ukaz = null;
            // Details come before lists with the same UID; if neither holds the UID, ukaz stays
            // null and every content control is hidden.
            if (!detaily.TryGetValue(uid, out ukaz))
                seznamy.TryGetValue(uid, out ukaz);
            foreach (Control c in panelObsah.Controls)
                c.Visible = c == ukaz;
            // Only the menu whose key equals uid stays visible, e.g. SwitchTo("A") shows menu "A"
            // and hides "B".
            foreach (KeyValuePair<string, AvSeznamMenu> m in menu)
                m.Value.Visible = m.Key == uid;
            // All contents are docked Fill, so the shown one is brought to the front of the
            // z-order.
            if (ukaz != null)
                ukaz.BringToFront();
        }

        public void SetEnableOnMenuItem(string uidAgendy, string uidPolozky, bool enable)
        {
            AvSeznamMenu m;
            // An agenda UID without a registered menu is ignored.
            if (menu.TryGetValue(uidAgendy, out m))
                m.SetEnableOnMenuItem(uidPolozky, enable);
        }

        public void AgendaJeHotova(bool hotova)
        {
            // Disabling the panels disables every control in them; the close button in the title
            // stays usable.
            panelObsah.Enabled = hotova;
            panelMenu.Enabled = hotova;
            statusBar.Text = hotova ? "" : "Agenda se sestavuje...";
        }

        /// <summary>
        /// Ukáže ve stavovém řádku, že agenda zpracovává data (zvýraznit: obsah je po dobu zpracování zakázaný).
        /// </summary>
        public void NastavProbihaZpracovaniDat(bool probiha, string text, bool zvyraznit)
        {
            statusBar.Text = probiha ? text : "";
            // Without zvyraznit the enabled state is left alone; with it, ending the processing
            // enables the content even while AgendaJeHotova(false) is in force.
            if (zvyraznit)
                panelObsah.Enabled = !probiha;
            Cursor = probiha ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Nastavení rámu (rozložení) se neukládá.
        /// </summary>
        public void SaveOptionToXML()
        {
        }

        public void OdstranSiObjekty()
        {
            // Only the dictionaries are cleared; the controls stay in the panels and are not
            // disposed, and any later SwitchTo hides every content control.
            odstranSiObjektyVolano = true;
            seznamy.Clear();
            detaily.Clear();
            menu.Clear();
        }

        private void btnKonec_Click(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (EndButtonClick != null)
                EndButtonClick(uid);
        }
        #endregion
    }
}
