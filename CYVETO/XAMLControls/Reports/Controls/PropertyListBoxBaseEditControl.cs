using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Základ editačních prvků seznamu vlastností: hodnotu editované vlastnosti drží ve Value; vlastní editory
    /// sdílejí ValueProperty přes AddOwner.
    /// </summary>
    public class PropertyListBoxBaseEditControl : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(PropertyListBoxBaseEditControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
