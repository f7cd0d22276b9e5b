using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.WinFormsZpetnaKompatibilita
{
    /// <summary>
    /// WPF prvek, který ukazuje starší WinForms prvek (zpětná kompatibilita); s roztahnout = true vyplní
    /// hostovaný prvek celou plochu.
    /// </summary>
    public class CYVETOHostUserControl : UserControl
    {
        private readonly AbsWindowsFormsHost host = new AbsWindowsFormsHost();
        private readonly bool roztahnout;

        public CYVETOHostUserControl(bool roztahnout)
        {
            this.roztahnout = roztahnout;
            Content = host;
        }

        public void HostControl(System.Windows.Forms.Control control)
        {
            if (roztahnout)
                control.Dock = System.Windows.Forms.DockStyle.Fill;
            host.Child = control;
        }
    }
}
