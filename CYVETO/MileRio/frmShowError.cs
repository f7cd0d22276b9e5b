using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CYVETO.MileRio
{
    /// <summary>
    /// The error (or information) window of CYVETOError and InfoWindows: a header with the message, one tab
    /// a control added by AddToTab (uExceptionGeneral, uExceptionSQL, a panel with text), a tab with the data
    /// of the error and its stack, and OK / Copy buttons (Copy puts TextProOdeslani, the text to send to the
    /// support, on the clipboard). OK is enabled only after the time SetTimer gives, so that the window
    /// is not closed by a key press meant for the program.
    /// </summary>
    public class frmShowError : Form
    {
        public PictureBox picTrafic;
        /// <summary>The picture of the traffic light shown for an error (none in this program: null).</summary>
        public Image icTraficRed;

        private readonly Label lblHlavicka = new Label();
        private readonly TabControl tabs = new TabControl();
        private readonly TextBox txtData = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnKopirovat = new Button();
        private readonly Timer timer = new Timer();
        private readonly StringBuilder data = new StringBuilder();
        private readonly DBGuid session;

        /// <summary>The window for an exception of the session; SQLCMD takes the last executed SQL command kept by CYVETOError.</summary>
        public frmShowError(Exception ex, DBGuid session) : this(ex.Message, null, session)
        {
            SQLCMD = CYVETOError.LastExec;
        }

        public frmShowError(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId)
        {
            session = sessionId;
            SPID = -1;
            sestavForm();
            TextProHlavicku = shortInfoMessage;
            TextProOdeslani = detailInfoMessage;
            NastavErrorVsInfo(true);
        }

        private void sestavForm()
        {
            Text = "Chyba";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(640, 420);
            picTrafic = new PictureBox { Size = new Size(32, 32), Location = new Point(8, 8), SizeMode = PictureBoxSizeMode.Zoom };
            lblHlavicka.Location = new Point(48, 8);
            lblHlavicka.Size = new Size(570, 48);
            lblHlavicka.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tabs.Location = new Point(8, 60);
            tabs.Size = new Size(610, 280);
            tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtData.Multiline = true;
            txtData.ReadOnly = true;
            txtData.ScrollBars = ScrollBars.Both;
            txtData.Dock = DockStyle.Fill;
            TabPage tabData = new TabPage("Data chyby");
            tabData.Controls.Add(txtData);
            tabs.TabPages.Add(tabData);
            btnOK.Text = "OK";
            btnOK.Location = new Point(538, 348);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += (s, e) => Close();
            btnKopirovat.Text = "Kopírovat";
            btnKopirovat.Location = new Point(456, 348);
            btnKopirovat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnKopirovat.Click += (s, e) => Clipboard.SetText(string.IsNullOrEmpty(TextProOdeslani) ? TextProHlavicku + Environment.NewLine + data : TextProOdeslani);
            timer.Tick += (s, e) => { timer.Stop(); btnOK.Enabled = true; };
            Controls.AddRange(new Control[] { picTrafic, lblHlavicka, tabs, btnOK, btnKopirovat });
            AcceptButton = btnOK;
            FormClosed += (s, e) => { if (PoZavreniOknaVymazatSoubPrilohy && CestakSouboruPrilohy != null && File.Exists(CestakSouboruPrilohy)) File.Delete(CestakSouboruPrilohy); };
        }

        public string TextProHlavicku
        {
            get { return lblHlavicka.Text; }
            set { lblHlavicka.Text = value; }
        }

        /// <summary>The text to send to the support (Copy puts it on the clipboard).</summary>
        public string TextProOdeslani { get; set; }
        /// <summary>A file attached to the report of the error (e.g. a screenshot).</summary>
        public string CestakSouboruPrilohy { get; set; }
        public bool PoZavreniOknaVymazatSoubPrilohy { get; set; }
        /// <summary>SQL Server process of the session (-1: not known).</summary>
        public DBInt SPID { get; set; }
        /// <summary>The SQL command that failed.</summary>
        public DBString SQLCMD { get; set; }

        /// <summary>Error (true) or information (false): the caption of the window.</summary>
        public void NastavErrorVsInfo(bool chyba)
        {
            Text = chyba ? "Chyba" : "Informace";
        }

        /// <summary>Adds the control as a tab in front of the data of the error.</summary>
        public void AddToTab(Control control)
        {
            TabPage tab = new TabPage(string.IsNullOrEmpty(control.Text) ? Text : control.Text);
            control.Dock = DockStyle.Fill;
            tab.Controls.Add(control);
            tabs.TabPages.Insert(0, tab);
            tabs.SelectedIndex = 0;
        }

        public void FillExceptionData(DateTime datum, string typ, string agenda, string trida, string radek, string metoda, DBString loginName, string databaze)
        {
            data.AppendLine("Datum: " + datum.ToString("dd.MM.yyyy HH:mm:ss"));
            data.AppendLine("Typ: " + typ);
            data.AppendLine("Agenda: " + agenda);
            data.AppendLine("Třída: " + trida + ", řádek " + radek + ", metoda " + metoda);
            data.AppendLine("Uživatel: " + loginName.ToString());
            data.AppendLine("Databáze: " + databaze);
            data.AppendLine("Session: " + session.ToString());
            txtData.Text = data.ToString();
        }

        public void FillSqlExceptionData(string procedura, string cisloChyby, string databaze, int radek, DBGuid sessionId)
        {
            data.AppendLine("Procedura: " + procedura + ", řádek " + radek + ", chyba " + cisloChyby + ", databáze " + databaze);
            txtData.Text = data.ToString();
        }

        /// <summary>The stack (rows: method, file, line) and the Data of the exception.</summary>
        public void FillStack(string[,] stack, string[] dataVyjimky)
        {
            if (stack != null)
                for (int i = 0; i < stack.GetLength(1); i++)
                    data.AppendLine("  " + stack[0, i] + " (" + stack[1, i] + ":" + stack[2, i] + ")");
            if (dataVyjimky != null)
                foreach (string d in dataVyjimky)
                    data.AppendLine(d);
            txtData.Text = data.ToString();
        }

        /// <summary>OK is enabled after that many milliseconds.</summary>
        public void SetTimer(int milisekundy)
        {
            btnOK.Enabled = false;
            timer.Interval = Math.Max(1, milisekundy);
            timer.Start();
        }

        public void ZobrazSe(bool modalni)
        {
            if (modalni)
                ShowDialog();
            else
                Show();
        }

        public void ZobrazSe(bool modalni, int vyska)
        {
            Height = vyska;
            ZobrazSe(modalni);
        }

        public void ShowErrorInMessageBox(string nadpis, string text, MessageBoxIcon ikona)
        {
            MessageBox.Show(text, nadpis, MessageBoxButtons.OK, ikona);
        }

        /// <summary>Name of the file the report of errors is saved to (with the date and time).</summary>
        public static string ExceptionFileName()
        {
            return "chyba_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
        }

        /// <summary>Removes all controls of the control and of its controls (they are not disposed with the closed window otherwise).</summary>
        public static void VyhazejRekVsechnyCtrlNaCtrl(Control control)
        {
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control c = control.Controls[i];
                VyhazejRekVsechnyCtrlNaCtrl(c);
                control.Controls.RemoveAt(i);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
