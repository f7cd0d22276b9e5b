using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Caption of a field; the text is given as Text (or as Content), in XAML too.
    /// </summary>
    public class CYVETOLabel : Label
    {
        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }

        public bool Visible
        {
            get { return Visibility == Visibility.Visible; }
            set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
    }
}
