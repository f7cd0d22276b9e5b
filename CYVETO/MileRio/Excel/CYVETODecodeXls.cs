/*
 * Turns an opened Excel workbook into CYVETO worksheets, rows and cells, keeping values, formulas,
 * number formats, fonts and colours. For each interop sheet it reads the used range once to learn
 * its size, then reads each cell as a Range through the used range. It stores cells under
 * zero-based row and column keys, which CYVETOEncodeXls turns back into one-based Excel positions.
 * Only XlsWorkBook, LoadCells, RowRange and ColumnRange are read from the input workbook.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Drawing;
using CYVETO.MileRio;
using CYVETO.MileRio.Excel;
using System.Windows.Forms;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// Builds a fresh CYVETOWorkbook from the interop workbook held in w, one CYVETOWorksheet per
    /// Excel sheet, in the order Excel lists them.
    /// </summary>
    public class CYVETODecodeXls
    {
        /// <summary>
        /// Decode Excel (XLS) file with support for expressions
        /// </summary>
        /// <param name="w">CYVETOWorkbook class with necessary properties set</param>
        /// <returns>CYVETOWorkbook</returns>
        public static CYVETOWorkbook Decode(CYVETOWorkbook w)
        {
            // The result is a new workbook, so the worksheets of the input w are not touched here.
            CYVETOWorkbook retVal = new CYVETOWorkbook();

            //load excel file
            foreach (Worksheet xSheet in w.XlsWorkBook.Worksheets)
            {
                CYVETOWorksheet sw = new CYVETOWorksheet(xSheet.Name);

                //get out used cells
                object rawValue = xSheet.UsedRange.Value2;
                object[,] valueArray = rawValue as object[,];
                // Only the array's lengths are used below, never its elements, so the 1x1 wrapper
                // only has to report one row and one column.
                if (valueArray == null && rawValue != null)
                {
                    // A single-cell used range returns a scalar rather than an array.
                    valueArray = new object[1, 1];
                    valueArray[0, 0] = rawValue;
                }
                Range usedRange = xSheet.UsedRange;

                // An empty used range gives a null Value2, and the sheet is then added with no
                // cell collection assigned.
                if (valueArray != null)
                {
                    CYVETOCellCollection cells = new CYVETOCellCollection();

                    // With LoadCells false these stay 1, so just the top-left cell of the used
                    // range is read.
                    int loadRows = 1;
                    int loadColumns = 1;

                    if (w.LoadCells == true)
                    {
                        if (w.RowRange == null)
                        {
                            loadRows = valueArray.GetLength(0);
                        }
                        else
                        {
                            // RowRange acts as a last zero-based row index. With 10 used rows,
                            // RowRange 4 gives 5 rows, but RowRange 10 or 12 gives all 10.
                            loadRows = (w.RowRange < valueArray.GetLength(0)) ? w.RowRange.Value + 1 : valueArray.GetLength(0);
                        }

                        if (w.ColumnRange == null)
                        {
                            loadColumns = valueArray.GetLength(1);
                        }
                        else
                        {
                            loadColumns = (w.ColumnRange < valueArray.GetLength(1)) ? w.ColumnRange.Value + 1 : valueArray.GetLength(1);
                        }
                    }

                    //load the worksheet
                    for (int x = 1; x <= loadRows; x++)
                    {
                        CYVETORow row = new CYVETORow();
                        // The address comes from x and y and is taken through usedRange, so
                        // position (1,1) is the used range's top-left cell, not necessarily A1.
                        for (int y = 1; y <= loadColumns; y++)
                        {
                            //get the cell
                            Range cell = usedRange.get_Range(CYVETOExcelTool.ExcelPositionFromRowAndColumn(x, y), CYVETOWorkbook.MisValue);

                            //create CYVETOCell and set necessary variables
                            CYVETOCell c = new CYVETOCell();
                            c.Formula = (string)cell.Formula ?? (string)c.Value;
                            c.Value = cell.Value2;
                            // Enum.Parse accepts the numeric text of ColorIndex. An index of 3
                            // becomes (ColorPallete)3 even if no named member has that value.
                            c.BackgroundColor = (CYVETOColor.ColorPallete)(Enum.Parse(typeof(CYVETOColor.ColorPallete), cell.Interior.ColorIndex.ToString()));

                            //set the format of the CYVETOCell
                            string cellNumberFormat = (string)cell.NumberFormat;
                            c.Format.NumberFormat = CYVETOFormat.GetNumberFormat(cellNumberFormat);
                            // Formats that GetNumberFormat reports as Vlastni keep their raw Excel
                            // string, which the encoder writes back verbatim.
                            if (c.Format.NumberFormat == CYVETOFormat.NumberFormats.Vlastni)
                            {
                                c.Format.FormatString = cellNumberFormat;
                            }

                            //font
                            c.Font.FontFamily = (string)cell.Font.Name;
                            c.Font.Bold = (bool)cell.Font.Bold;
                            c.Font.Italic = (bool)cell.Font.Italic;
                            c.Font.Size = (double)cell.Font.Size;
                            c.Font.Color = (CYVETOColor.ColorPallete)(Enum.Parse(typeof(CYVETOColor.ColorPallete), cell.Font.ColorIndex.ToString()));

                            // Keys are zero-based (y - 1 and x - 1 below). The encoder adds 1 back
                            // when it addresses Excel cells.
                            row.Cells.Add(y - 1, c);
                        }
                        cells.Rows.Add(x - 1, row);
                    }

                    sw.CellCollection = cells;
                }

                retVal.Worksheets.Add(sw);
            }

            return retVal;
        }
    }
}
