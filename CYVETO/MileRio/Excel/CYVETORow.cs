/*
 * Holds a sheet row's cells in a SortedList keyed by zero-based column, so enumeration runs in
 * column order.
 */
using System;
using System.Collections;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// One row of a sheet: its cells by zero-based column, in column order.
    /// </summary>
    [Serializable]
    public class CYVETORow
    {
        private SortedList cells = new SortedList();
        public SortedList Cells
        {
            get { return cells; }
        }

        public CYVETOCell this[int column]
        {
            get
            {
                CYVETOCell cell = (CYVETOCell)cells[column];
                // Reading a missing column creates and stores an empty cell, so even a plain read
                // adds an entry to Cells; a null stored through the setter is replaced the same
                // way.
                if (cell == null)
                    cells[column] = cell = new CYVETOCell();
                return cell;
            }
            set { cells[column] = value; }
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return cells.GetEnumerator();
        }
    }
}
