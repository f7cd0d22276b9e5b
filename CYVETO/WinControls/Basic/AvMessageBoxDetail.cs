/*
 * Builds its own modal dialog in place of MessageBox so a detail control can sit under the
 * message. Both public Show overloads wrap the detail in a control, a read-only grid or a
 * multiline text box, and pass it to Zobraz. Zobraz lays out the label, the button row and the
 * group box with the detail. It hides the detail by keeping the client height at 150 and reveals
 * it by growing the height to 322. Buttons come from VratVysledky and take their Czech captions
 * from VratText.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Hlášení s podrobnostmi: pod textem je tlačítko Podrobnosti, které rozbalí nadepsaný detail (text nebo
    /// tabulku). Tlačítka a výchozí tlačítko jako u MessageBox.
    /// </summary>
    public class AvMessageBoxDetail
    {
        /// <summary>
        /// The grid is bound directly to the table. This overload always passes rozbaleno as false,
        /// so a table detail always starts collapsed.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, bool zobrazitDetail, DataTable detail, string nadpisDetailu)
        {
            DataGridView grid = new DataGridView();
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.DataSource = detail;
            return Zobraz(text, caption, buttons, defaultButton, zobrazitDetail, grid, nadpisDetailu, false);
        }

        /// <summary>
        /// The detail text goes into a read-only multiline box that scrolls vertically. Unlike the
        /// grid overload, the caller chooses whether it starts expanded.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, bool zobrazitDetail, string detail, string nadpisDetailu, bool rozbaleno)
        {
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ReadOnly = true;
            txt.ScrollBars = ScrollBars.Vertical;
            txt.Text = detail;
            return Zobraz(text, caption, buttons, defaultButton, zobrazitDetail, txt, nadpisDetailu, rozbaleno);
        }

        private static DialogResult Zobraz(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, bool zobrazitDetail, Control detail, string nadpisDetailu, bool rozbaleno)
        {
            // Disposing the form also disposes its child controls, including the detail control
            // made by the caller overload.
            using (Form f = new Form())
            {
                f.Text = caption;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.MinimizeBox = f.MaximizeBox = false;
                f.StartPosition = FormStartPosition.CenterParent;
                // The group box starts at y 150, so at this height it lies just below the visible
                // area. The expanded height of 322 is 150 + 160 for the box + 12 of margin.
                f.ClientSize = new Size(440, 150);
                Label lbl = new Label();
                lbl.Text = text;
                lbl.Location = new Point(12, 12);
                lbl.Size = new Size(416, 90);
                f.Controls.Add(lbl);
                GroupBox gb = new GroupBox();
                gb.Text = nadpisDetailu;
                gb.Location = new Point(12, 150);
                gb.Size = new Size(416, 160);
                // Fill docking makes the text box or grid take the whole inside of the group box.
                detail.Dock = DockStyle.Fill;
                gb.Controls.Add(detail);
                f.Controls.Add(gb);
                FlowLayoutPanel tlacitka = new FlowLayoutPanel();
                // With right-to-left flow, the first control added sits at the right edge. The
                // loop below therefore adds the results from last to first, so YesNoCancel reads
                // Yes, No, Cancel from left to right. The Podrobnosti button is added after them
                // and ends up leftmost.
                tlacitka.FlowDirection = FlowDirection.RightToLeft;
                tlacitka.Location = new Point(12, 110);
                tlacitka.Size = new Size(416, 32);
                f.Controls.Add(tlacitka);
                DialogResult[] vysledky = VratVysledky(buttons);
                Button[] btns = new Button[vysledky.Length];
                for (int i = vysledky.Length - 1; i >= 0; i--)
                {
                    btns[i] = new Button();
                    btns[i].Text = VratText(vysledky[i]);
                    btns[i].DialogResult = vysledky[i];
                    tlacitka.Controls.Add(btns[i]);
                }
                // Maps Button1, Button2 and Button3 to indexes 0, 1 and 2. Min clamps the index to
                // the last button. For example, Button3 with OKCancel picks index 1, Cancel.
                int vychozi = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                f.AcceptButton = btns[System.Math.Min(vychozi, btns.Length - 1)];
                // AcceptButton makes Enter click the default button; ActiveControl gives it the
                // initial focus.
                f.ActiveControl = btns[System.Math.Min(vychozi, btns.Length - 1)];
                if (zobrazitDetail)
                {
                    Button btnDetail = new Button();
                    btnDetail.Text = "Podrobnosti";
                    btnDetail.Width = 90;
                    // The button has no DialogResult, so clicking it does not close the dialog. It
                    // only toggles the height between 150 (collapsed) and 322 (expanded).
                    btnDetail.Click += delegate { f.ClientSize = new Size(440, f.ClientSize.Height > 150 ? 150 : 322); };
                    tlacitka.Controls.Add(btnDetail);
                }
                // Starting expanded only applies when the Podrobnosti button exists to collapse it
                // again.
                if (zobrazitDetail && rozbaleno)
                    f.ClientSize = new Size(440, 322);
                // Returns the DialogResult of the button that closed the dialog.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Any value not listed, including OK, gives a single OK button.
        /// </summary>
        private static DialogResult[] VratVysledky(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// Any result not listed falls back to the caption "OK".
        /// </summary>
        private static string VratText(DialogResult r)
        {
            switch (r)
            {
                case DialogResult.Cancel: return "Storno";
                case DialogResult.Yes: return "Ano";
                case DialogResult.No: return "Ne";
                case DialogResult.Retry: return "Opakovat";
                case DialogResult.Abort: return "Přerušit";
                case DialogResult.Ignore: return "Ignorovat";
                default: return "OK";
            }
        }
    }
}
