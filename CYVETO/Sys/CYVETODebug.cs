/*
 * Shows developer trace text in a single always-on-top window that is created on first use and
 * kept for the life of the process. Closing the window only hides it, and the Delete key clears it
 * after a confirmation. Output appears only when AvTrace reports running on the client. Messages
 * flagged devOnly, which is the default, appear only when the user type is Developer. Failures are
 * reported in a message box instead of reaching the caller.
 */
using System;
using System.Windows.Forms;

namespace CYVETO.Sys
{
    public class CYVETODebug
    {
        /// <summary>
        /// Shared by all calls and null until the first visible write; Clear checks this before
        /// doing anything.
        /// </summary>
        static Form frmDebug = null;
        static TextBox txtDebug = null;

        static void initializeWindow()
        {
            if (frmDebug == null)
            {
                frmDebug = new Form();
                frmDebug.TopMost = true;
                frmDebug.Width = 700;
                frmDebug.Text = "CYVETO Debug window";
                frmDebug.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                frmDebug.MaximizeBox = true;
                frmDebug.MinimizeBox = true;
                frmDebug.Closing += new System.ComponentModel.CancelEventHandler(frmDebug_Closing);

                txtDebug = new TextBox();
                txtDebug.Dock = DockStyle.Fill;
                txtDebug.WordWrap = false;
                txtDebug.Multiline = true;
                // Lifts the text box's default length limit so that long sessions can keep
                // appending.
                txtDebug.MaxLength = int.MaxValue;
                txtDebug.KeyDown += new KeyEventHandler(txtDebug_KeyDown);
                txtDebug.ReadOnly = true;

                frmDebug.Controls.Add(txtDebug);
            }
        }

        static void txtDebug_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Asks for confirmation first, then hides and empties the window. The form itself
                // stays for reuse.
                if (e.KeyCode == Keys.Delete)
                {
                    if (DialogResult.Yes == MessageBox.Show("Vymazat a zavřít?", "CYVETO Debug window", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        frmDebug.Hide();
                        txtDebug.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("CYVETO Debug window: " + ex.Message, "CYVETO Debug window");
            }
        }
        static void frmDebug_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                frmDebug.Hide();
                // Cancelling the close keeps the form and its text, so the next write just shows
                // it again.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("CYVETO Debug window: " + ex.Message, "CYVETO Debug window");
            }
        }
        public static void WriteLine(string text)
        {
            WriteLine(text, true);
        }

        public static void WriteLine(string text, bool devOnly)
        {
            try
            {
                if (AvTrace.jsemNaKlientu && (!devOnly || AvTrace.UserType == AvTrace.UserTypeEnum.Developer))
                {
                    initializeWindow();

                    DateTime now = DateTime.Now;
                    // Each line is stamped with the long time plus unpadded milliseconds, so 5 ms
                    // shows as ".5". The whole Text is reassigned on every write.
                    txtDebug.Text += now.ToLongTimeString() + "." + now.Millisecond.ToString() + ":   " + text + "\r\n";

                    frmDebug.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("CYVETO Debug window: " + ex.Message, "CYVETO Debug window");
            }
        }

        public static void Clear()
        {
            try
            {
                // Clear does not create the window and, unlike WriteLine, always requires the
                // Developer user type.
                if (frmDebug != null && AvTrace.jsemNaKlientu && AvTrace.UserType == AvTrace.UserTypeEnum.Developer)
                {
                    initializeWindow();

                    txtDebug.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("CYVETO Debug window: " + ex.Message, "CYVETO Debug window");
            }
        }
    }
}
