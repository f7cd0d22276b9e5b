using System;
using System.Globalization;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Zadání času dne (hh:mm); SelectedTime je null, dokud pole neobsahuje platný čas.
    /// </summary>
    public class CYVETOTimePicker : CYVETOUserControl
    {
        private readonly TextBox textBox = new TextBox() { Width = 60 };

        public CYVETOTimePicker()
        {
            Content = textBox;
        }

        public TimeSpan? SelectedTime
        {
            get
            {
                TimeSpan cas;
                return TimeSpan.TryParse(textBox.Text, CultureInfo.InvariantCulture, out cas) ? cas : (TimeSpan?)null;
            }
            set { textBox.Text = value.HasValue ? value.Value.ToString(@"hh\:mm", CultureInfo.InvariantCulture) : ""; }
        }
    }
}
