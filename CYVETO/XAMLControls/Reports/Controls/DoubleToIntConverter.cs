/*
 * A WPF converter between a bound double and an int.
 */
using System;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public class DoubleToIntConverter : System.Windows.Data.IValueConverter
    {
        public static IValueConverter GetConverter
        {
            get { return new DoubleToIntConverter(); }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double d_ = (double)value;
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. A value outside
            // the int range does not convert correctly.
            return (int)Math.Round(d_);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be an int, and the conversion back is exact.
            int i_ = (int)value;
            return (double)i_;
        }

        #endregion
    }
}
