/*
 * A one-way WPF binding converter that makes an element Visible for true and Hidden for false, so
 * a hidden element keeps its layout space.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows;

namespace CYVETO.XAMLControls.Basic
{
    public class BoolToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Each access returns a new instance.
        /// </summary>
        public static System.Windows.Data.IValueConverter GetConverter
        {
            get { return new BoolToVisibilityConverter(); }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxes the value directly, so the bound value must be a bool; null or another type
            // throws.
            return (bool)value == true ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported.
            throw new NotImplementedException();
        }

        #endregion
    }
}
