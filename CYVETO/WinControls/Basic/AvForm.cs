using System;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Základní okno CYVETO WinForms aplikace (hlavní okno, pomocné dialogy).
    /// </summary>
    public class AvForm : Form
    {
        /// <summary>
        /// Provede akci ve vlákně okna: z jiného vlákna přes Invoke, jinak hned. Na zavřeném okně nic nedělá.
        /// </summary>
        public void AvInvoke(Action akce)
        {
            if (this.IsDisposed || this.Disposing)
                return;
            if (this.InvokeRequired)
                this.Invoke(akce);
            else
                akce();
        }
    }
}
