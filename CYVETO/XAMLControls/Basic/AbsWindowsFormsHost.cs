using System.Windows.Forms.Integration;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Hosts a WinForms control (an older picker) in a WPF form.
    /// </summary>
    public class AbsWindowsFormsHost : WindowsFormsHost
    {
    }
}
