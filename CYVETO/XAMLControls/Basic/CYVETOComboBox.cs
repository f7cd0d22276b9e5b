using System;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Drop-down list of values. SelectedValueChanged and ValueChanged both follow a change of the
    /// chosen item.
    /// </summary>
    public class CYVETOComboBox : CYVETOUserControl
    {
        protected readonly ComboBox comboBox = new ComboBox();

        public event EventHandler SelectedValueChanged;
        public event EventHandler ValueChanged;

        public CYVETOComboBox()
        {
            Content = comboBox;
            comboBox.SelectionChanged += (s, e) =>
            {
                if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            };
        }

        public override bool CYVETOFocus()
        {
            return comboBox.Focus();
        }
    }
}
