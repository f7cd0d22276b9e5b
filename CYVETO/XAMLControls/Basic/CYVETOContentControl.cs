using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Place in a form into which another form or panel is put at run time.
    /// </summary>
    public class CYVETOContentControl : ContentControl
    {
        /// <summary>
        /// Shows the control here: a WPF element as it is, a WinForms control in a WindowsFormsHost.
        /// </summary>
        public void CYVETOAddControl(object control)
        {
            System.Windows.Forms.Control winControl = control as System.Windows.Forms.Control;
            if (winControl != null)
                Content = new WindowsFormsHost { Child = winControl };
            else
                Content = control;
        }
    }
}
