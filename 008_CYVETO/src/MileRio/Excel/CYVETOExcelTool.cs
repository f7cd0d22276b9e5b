using System;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// Excel addresses: columns and rows are 1-based, column 1 is A, 27 is AA.
    /// </summary>
    public static class CYVETOExcelTool
    {
        public static string ExcelColumnFromNumber(int column)
        {
            string rtn = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
                rtn = (char)('A' + (column - 1) % 26) + rtn;
            return rtn;
        }

        public static string ExcelPositionFromRowAndColumn(int row, int column)
        {
            return ExcelColumnFromNumber(column) + row.ToString();
        }

        internal static void RowAndColumnFromPosition(string position, out int row, out int column)
        {
            int i = 0;
            column = 0;
            for (; i < position.Length && char.IsLetter(position[i]); i++)
                column = column * 26 + char.ToUpperInvariant(position[i]) - 'A' + 1;
            row = int.Parse(position.Substring(i));
        }
    }
}
