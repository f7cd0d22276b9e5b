using System;
using System.Globalization;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Jednosměrný převodník pro vazby, jehož převod je dán funkcí (lambda) nad vázanou hodnotou.
    /// </summary>
    public class LambdaValueConverter : IValueConverter
    {
        readonly Func<object, object> convert;

        public LambdaValueConverter(Func<object, object> convert)
        {
            this.convert = convert;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return convert(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
