using System;
using System.Globalization;
using System.Windows.Controls;
using CYVETO.MileRio;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Date field (a DatePicker); Datum is Null while no date is chosen. DateChanged follows each change.
    /// </summary>
    public class CYVETOTextBoxDate : CYVETOUserControl
    {
        private readonly DatePicker datePicker = new DatePicker();

        public event EventHandler DateChanged;

        public CYVETOTextBoxDate()
        {
            Content = datePicker;
            // DateChanged also fires when Datum is set from code and when the date is cleared.
            datePicker.SelectedDateChanged += (s, e) => { if (DateChanged != null) DateChanged(this, EventArgs.Empty); };
        }

        public DBDateTime Datum
        {
            get { return datePicker.SelectedDate.HasValue ? (DBDateTime)datePicker.SelectedDate.Value : DBDateTime.Null; }
            // Only the date part is kept, so the time of the given DBDateTime is dropped.
            set { datePicker.SelectedDate = value.IsNull ? (DateTime?)null : value.ToDateTime().Date; }
        }

        public override bool CYVETOFocus()
        {
            return datePicker.Focus();
        }
    }
}
