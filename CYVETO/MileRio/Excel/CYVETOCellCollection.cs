using System;
using System.Collections;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// The cells of a sheet or of a block of cells, as rows (CYVETORow) by zero-based row number: by zero-based row
    /// and column, by Excel address ("AM1"), and a block placed into a range ("A3", "AT3") from its top left cell.
    /// </summary>
    [Serializable]
    public class CYVETOCellCollection
    {
        private SortedList rows = new SortedList();
        public SortedList Rows
        {
            get { return rows; }
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        private CYVETORow row(int row)
        {
            CYVETORow r = (CYVETORow)rows[row];
            if (r == null)
                rows[row] = r = new CYVETORow();
            return r;
        }

        public CYVETOCell this[int row, int column]
        {
            get { return this.row(row)[column]; }
            set { this.row(row)[column] = value; }
        }

        public CYVETOCell this[string address]
        {
            get { int r, c; CYVETOExcelTool.RowAndColumnFromPosition(address, out r, out c); return this[r - 1, c - 1]; }
            set { int r, c; CYVETOExcelTool.RowAndColumnFromPosition(address, out r, out c); this[r - 1, c - 1] = value; }
        }

        public CYVETOCellCollection this[string from, string to]
        {
            set
            {
                int r, c;
                CYVETOExcelTool.RowAndColumnFromPosition(from, out r, out c);
                foreach (DictionaryEntry radek in value.rows)
                    foreach (DictionaryEntry bunka in ((CYVETORow)radek.Value).Cells)
                        this[r - 1 + (int)radek.Key, c - 1 + (int)bunka.Key] = (CYVETOCell)bunka.Value;
            }
        }
    }
}
