/*
 * Tracks nested waits in a static dictionary, keyed by a new GUID string on each call, and can
 * also show a small top-most tool window with the message. Each NahodOkno sets the wait cursor,
 * and the cursor is reset only when the last key is removed. So every NahodOkno needs a matching
 * ShodOkno with the key it returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Čekání na dlouhou akci: NahodOkno zapne čekací kurzor (a s ZobrazovatFrmWorking i malé okno s textem)
    /// a vrátí klíč; ShodOkno(klíč) je zase schová. Kurzor se vrátí, až jsou schována všechna otevřená čekání.
    /// </summary>
    public static class CekaciOkno
    {
        /// <summary>
        /// The value is null when no window was shown. Such an entry still counts toward keeping
        /// the wait cursor.
        /// </summary>
        private static readonly Dictionary<string, Form> okna = new Dictionary<string, Form>();
        private static bool zobrazovatFrmWorking;

        public static bool ZobrazovatFrmWorking
        {
            get { return zobrazovatFrmWorking; }
            set { zobrazovatFrmWorking = value; }
        }

        public static string NahodOkno(string text)
        {
            return NahodOkno(text, zobrazovatFrmWorking);
        }

        public static string NahodOkno(string text, bool zobrazitOkno)
        {
            string klic = Guid.NewGuid().ToString();
            Form okno = null;
            if (zobrazitOkno)
            {
                okno = new Form();
                okno.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                okno.ControlBox = false;
                okno.ShowInTaskbar = false;
                okno.TopMost = true;
                okno.StartPosition = FormStartPosition.CenterScreen;
                okno.ClientSize = new Size(320, 60);
                Label lbl = new Label();
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Text = text;
                okno.Controls.Add(lbl);
                okno.Show();
                // Refresh paints the label now instead of waiting for the message loop to handle
                // the paint.
                okno.Refresh();
            }
            okna[klic] = okno;
            Cursor.Current = Cursors.WaitCursor;
            return klic;
        }

        public static void ShodOkno(string klic)
        {
            Form okno;
            // Null, unknown or already-closed keys are ignored, and the cursor is left as it is.
            if (klic == null || !okna.TryGetValue(klic, out okno))
                return;
            okna.Remove(klic);
            if (okno != null)
                okno.Dispose();
            // Example: with two waits open, closing one leaves a count of 1 and keeps the wait
            // cursor; closing the second resets it.
            if (okna.Count == 0)
                Cursor.Current = Cursors.Default;
        }
    }
}
