/*
 * A DataGrid date column that draws each value as short date text and edits it with one hidden
 * DateTimePicker placed over the cell being edited. Edit loads the cell value into the picker and
 * shows it when the cell is writable. Commit writes the picker value back only while an edit is
 * active, and Abort drops it. The upravuji flag links these steps and the picker's ValueChanged
 * notification.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Datumový sloupec DataGridu: buňka ukazuje datum (krátký formát), při úpravě se v ní otevře
    /// DateTimePicker; prázdná hodnota (DBNull) se ukazuje prázdně.
    /// </summary>
    public class DataGridTimePickerColumn : DataGridColumnStyle
    {
        /// <summary>
        /// One picker serves all rows. It lives among the grid's controls and is moved over
        /// whichever cell is being edited.
        /// </summary>
        private readonly DateTimePicker picker = new DateTimePicker();
        /// <summary>
        /// True from the moment Edit shows the picker until Commit or Abort. It gates both the
        /// write in Commit and the editing notification.
        /// </summary>
        private bool upravuji;

        public DataGridTimePickerColumn()
        {
            picker.Visible = false;
            picker.Format = DateTimePickerFormat.Short;
            // Edit sets Value before it sets upravuji, so loading a cell's value does not report
            // an edit; only changes made while editing do.
            picker.ValueChanged += delegate { if (upravuji) ColumnStartedEditing(picker); };
        }

        protected override void Abort(int rowNum)
        {
            // Abort writes nothing back, so the cell keeps its old value.
            upravuji = false;
            picker.Hide();
            Invalidate();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            picker.Bounds = Rectangle.Empty;
            // Writes only when an edit was started. For example, a DBNull cell opened for editing
            // shows today, so committing it stores today's date even if the user did not touch the
            // picker.
            if (upravuji)
            {
                SetColumnValueAtRow(dataSource, rowNum, picker.Value);
                upravuji = false;
            }
            picker.Hide();
            Invalidate();
            // Commit always returns true, so it is never rejected.
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            object hodnota = GetColumnValueAtRow(source, rowNum);
            // DBNull or any other non-DateTime value loads today's date into the picker.
            picker.Value = hodnota is DateTime ? (DateTime)hodnota : DateTime.Today;
            // The picker is shown only when the cell is visible and neither the call nor the
            // column is read-only; otherwise no edit starts.
            if (cellIsVisible && !readOnly && !ReadOnly)
            {
                // The picker is inset by 2 pixels on each side. For example, a 100x20 cell gets a
                // picker at X+2, Y+2 sized 96x16.
                picker.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);
                picker.Show();
                picker.Focus();
                upravuji = true;
            }
        }

        protected override void SetDataGridInColumn(DataGrid value)
        {
            base.SetDataGridInColumn(value);
            // When the column moves to another grid or is detached with null, the picker leaves
            // its old parent and, if there is a new grid, joins it.
            if (picker.Parent != null)
                picker.Parent.Controls.Remove(picker);
            if (value != null)
                value.Controls.Add(picker);
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            // The width is fixed at 100. The height adds 4 to the picker's height, matching the
            // 2-pixel inset at top and bottom.
            return new Size(100, picker.PreferredHeight + 4);
        }

        protected override int GetMinimumHeight()
        {
            return picker.PreferredHeight + 4;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return picker.PreferredHeight + 4;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            // Without brushes, the cell is painted white with black text.
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            object hodnota = GetColumnValueAtRow(source, rowNum);
            // DBNull or any other non-DateTime value is drawn as empty text.
            string text = hodnota is DateTime ? ((DateTime)hodnota).ToShortDateString() : string.Empty;
            g.FillRectangle(backBrush, bounds);
            // Uses the grid's font when the column is attached to a table style inside a grid, and
            // the default control font otherwise. Text starts 2 pixels in from the cell corner.
            g.DrawString(text, DataGridTableStyle != null && DataGridTableStyle.DataGrid != null ? DataGridTableStyle.DataGrid.Font : Control.DefaultFont, foreBrush, bounds.X + 2, bounds.Y + 2);
        }
    }
}
