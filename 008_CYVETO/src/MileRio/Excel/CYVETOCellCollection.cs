using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// The cells of a sheet or of a block of cells: by zero-based row and column, by Excel address ("AM1"), and a
    /// block placed into a range ("A3", "AT3") from its top left cell.
    /// </summary>
    [Serializable]
    public class CYVETOCellCollection
    {
        private Dictionary<Tuple<int, int>, CYVETOCell> cells = new Dictionary<Tuple<int, int>, CYVETOCell>();

        public CYVETOCell this[int row, int column]
        {
            get
            {
                CYVETOCell cell;
                var key = Tuple.Create(row, column);
                if (!cells.TryGetValue(key, out cell))
                    cells[key] = cell = new CYVETOCell();
                return cell;
            }
            set { cells[Tuple.Create(row, column)] = value; }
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
                foreach (var cell in value.cells)
                    this[r - 1 + cell.Key.Item1, c - 1 + cell.Key.Item2] = cell.Value;
            }
        }
    }
}
