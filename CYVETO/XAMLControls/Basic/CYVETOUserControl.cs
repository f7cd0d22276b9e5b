using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Base of the CYVETO WPF controls: WinForms-style Enabled and Visible, the right key GuidProPravo
    /// and the required-field flag Povinne.
    /// </summary>
    public class CYVETOUserControl : UserControl
    {
        /// <summary>
        /// Key of the field in the rights table (e.g. "isp_eProjekt_nazev").
        /// </summary>
        public string GuidProPravo { get; set; }

        public virtual bool Povinne { get; set; }

        public bool Enabled
        {
            get { return IsEnabled; }
            set { IsEnabled = value; }
        }

        /// <summary>
        /// A hidden control takes no room (Collapsed), like a hidden WinForms control.
        /// </summary>
        public bool Visible
        {
            get { return Visibility == Visibility.Visible; }
            set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public virtual bool CYVETOFocus()
        {
            return Focus();
        }
    }
}
