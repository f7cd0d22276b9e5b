using System;
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Zaškrtávací pole s rozhraním jako ve WinForms: popis Text, stav Checked a událost CheckedChanged.
    /// </summary>
    public class CYVETOCheckBox : CheckBox
    {
        public event EventHandler CheckedChanged;

        public string Text
        {
            get { return Content as string; }
            set { Content = value; }
        }

        public bool Checked
        {
            // An indeterminate (null) IsChecked reads as false.
            get { return IsChecked == true; }
            set { IsChecked = value; }
        }

        /// <summary>
        /// CheckedChanged follows the routed event when the box is checked or unchecked. A change
        /// to indeterminate does not raise it, since OnIndeterminate is not overridden.
        /// </summary>
        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            if (CheckedChanged != null)
                CheckedChanged(this, EventArgs.Empty);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            if (CheckedChanged != null)
                CheckedChanged(this, EventArgs.Empty);
        }
    }
}
