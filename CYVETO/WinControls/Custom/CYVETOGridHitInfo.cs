using System.Windows.Controls;
using System.Windows;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Result of a grid hit test: whether the click was in a row, and the field name of the column.
    /// </summary>
    public class CYVETOGridHitInfo
    {
		bool handled = false;
        /// <summary>
        /// Indicates whether the mouse click is inside a row.
        /// </summary>
        public bool InRow
        {
            get { return inRow; }
        }
        bool inRow = false;

        /// <summary>
        /// Returns the column the mouse click occured inside
        /// </summary>
        public string Column_FieldName
        {
            get { return column_FieldName; }
        }
        string column_FieldName = null;
        
		/// <summary>
		/// The column can be null when the click fell outside any column.
		/// </summary>
		public CYVETOGridHitInfo(bool inRow, string column)
		{
			this.inRow = inRow;
			column_FieldName = column;
		}

        /// <summary>
        /// Indicates whether the mouse click has been handled already.  If this
        /// property is already true, the click will not be acted upon. Otherwise the
        /// click needs to be handled and this property set to true, if the click was
        /// handled.
        /// </summary>
		public bool Handled
		{
			get {return handled; }
			set {handled = value;}
		}
    }
}
