/*
 * Builds a user control that shows where and how an exception happened as label pairs in a
 * two-column table, with the message in a read-only, scrollable text box below them. The
 * constructor adds each row through pridej and then gives the control its initial size.
 * frmShowError.AddToTab docks the control as a tab.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.MileRio
{
    /// <summary>
    /// The tab of the error window for a general exception: where it happened (class, line, method,
    /// agenda), the message, the type, the session and the port of the application.
    /// </summary>
    public class uExceptionGeneral : UserControl
    {
        public uExceptionGeneral(string Class, string line, string procName, string agenda, string message, string typeOfException, string session, string port)
        {
            // AddToTab uses a non-empty Text as the tab title, so this tab is titled "Chyba"
            // instead of taking the window caption.
            Text = "Chyba";
            TableLayoutPanel tabulka = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            tabulka.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tabulka.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            pridej(tabulka, "Agenda:", agenda ?? "");
            pridej(tabulka, "Třída:", Class);
            // A null procName becomes empty before Trim; for example, line "12" and procName "
            // Save " give "line: 12 Save".
            pridej(tabulka, "Metoda:", "line: " + line + " " + (procName ?? "").Trim());
            pridej(tabulka, "Typ:", typeOfException);
            pridej(tabulka, "Session:", session);
            pridej(tabulka, "Port:", port);
            TextBox txtMessage = new TextBox { Text = message, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            tabulka.Controls.Add(new Label { Text = "Zpráva:", AutoSize = true });
            tabulka.Controls.Add(txtMessage);
            tabulka.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            Controls.Add(tabulka);
            Size = new Size(560, 240);
        }

        /// <summary>
        /// With ColumnCount 2, the two labels added here fill one row in turn: the caption in the
        /// fixed 110-pixel column and the value in the rest.
        /// </summary>
        private static void pridej(TableLayoutPanel tabulka, string popis, string hodnota)
        {
            tabulka.Controls.Add(new Label { Text = popis, AutoSize = true });
            tabulka.Controls.Add(new Label { Text = hodnota, AutoSize = true });
        }
    }
}
