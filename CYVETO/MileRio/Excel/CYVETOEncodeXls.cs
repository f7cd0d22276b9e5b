/*
 * Writes a CYVETOWorkbook into Excel through a new interop Application. It starts from the file
 * named by the workbook's own fileName, or from a new one-sheet workbook. It then fills sheets by
 * position, enumerating each row and cell dictionary to set number format, font, formula,
 * background and value. In the end it either shows Excel with the result unsaved, or saves to the
 * given path and quits. Both COM objects are released afterwards.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Collections;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// Writes a CYVETOWorkbook through a new Excel instance, then either shows it or saves it and
    /// quits.
    /// </summary>
    public class CYVETOEncodeXls
    {
        /// <summary>
        /// Saves data into .xls file
        /// </summary>
        /// <param name="workbook">workbook to save</param>
        /// <param name="file">name of file to save to</param>
        /// <param name="isVisible">true if visible</param>
        public static void Encode(CYVETOWorkbook workbook, string file, bool isVisible)
        {
            //load excel
            Microsoft.Office.Interop.Excel.Application xls = new Microsoft.Office.Interop.Excel.Application();
            if (xls == null)
            {
                throw new Exception("EXCEL nebyl spusten. Zkontrolujte, zda je Vas Office spravne nainstalovan a reference na projekt je v poradku.");
            }
            else
            {
                Workbook workBook;

                //create new workbook
                string fileName = workbook.fileName;
                // fileName is only the starting workbook. The save target is the separate file
                // parameter.
                if (string.IsNullOrEmpty(fileName))
                    workBook = xls.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
                else
                    workBook = xls.Workbooks.Open(fileName, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue);

                for (int i = 0; i < workbook.Worksheets.Count; i++)
                {
                    //get cell collection
                    CYVETOCellCollection cells = workbook.Worksheets[i].CellCollection;

                    //create new worksheet
                    Worksheet workSheet;
                    // Interop sheets are one-based. A workbook created from xlWBATWorksheet has
                    // one sheet, so i=0 reuses Sheets[1], and i=1 adds a sheet after Sheets[1].
                    // Existing sheets beyond the CYVETO count stay as they are.
                    if (workBook.Worksheets.Count > i)
                        workSheet = (Worksheet)workBook.Sheets[i + 1];
                    else
                        workSheet = (Worksheet)workBook.Sheets.Add(CYVETOWorkbook.MisValue,
                            (Worksheet)workBook.Sheets[i], CYVETOWorkbook.MisValue,
                            CYVETOWorkbook.MisValue);

                    workSheet.Name = workbook.Worksheets[i].Name;

                    //load the worksheet
                    if (workSheet != null)
                    {
                        // Row keys are the zero-based indices the decoder stored, and each value
                        // is a CYVETORow whose own enumerator yields column keys and CYVETOCell
                        // values.
                        IDictionaryEnumerator row = cells.GetEnumerator();
                        while (row.MoveNext())
                        {
                            IDictionaryEnumerator column = ((CYVETORow)row.Value).GetEnumerator();
                            // One is added to both keys, so row key 0 with column key 2 is written
                            // to Cells[1, 3], which is C1.
                            int rowKey = (int)row.Key;
                            while (column.MoveNext())
                            {
                                // Vlastni writes the stored raw format only when it is not empty.
                                // Nenastavovat writes nothing. Any other enum value is mapped back
                                // to a format string by GetStringNumberFormat.
                                CYVETOCell cell = (CYVETOCell)column.Value;

                                //prepare range
                                Range range = (Range)workSheet.Cells[rowKey + 1, ((int)column.Key) + 1];

                                //set number format
                                if (cell.Format.NumberFormat == CYVETOFormat.NumberFormats.Vlastni)
                                    if (!string.IsNullOrEmpty(cell.Format.FormatString))
                                        range.NumberFormat = cell.Format.FormatString;
                                    else { }
                                else
                                    if (cell.Format.NumberFormat != CYVETOFormat.NumberFormats.Nenastavovat)
                                        range.NumberFormat = CYVETOFormat.GetStringNumberFormat(cell.Format.NumberFormat);

                                //set font
                                if (!string.IsNullOrEmpty(cell.Font.FontFamily))
                                    range.Font.Name = cell.Font.FontFamily;
                                // Font properties left null, or Default for colour, are not
                                // written, so the range keeps the font it already has in an opened
                                // file.
                                if (cell.Font.Bold != null)
                                    range.Font.Bold = cell.Font.Bold;
                                if (cell.Font.Italic != null)
                                    range.Font.Italic = cell.Font.Italic;
                                if (cell.Font.Size != null)
                                    range.Font.Size = cell.Font.Size;
                                if (cell.Font.Color != CYVETOColor.ColorPallete.Default)
                                    range.Font.ColorIndex = (int)cell.Font.Color;


                                // The formula is set and calculated before the background and
                                // value steps. The background ColorIndex below is written for
                                // every cell, whatever its value.
                                if (cell.HasFormula == true)
                                {
                                    range.Formula = cell.Formula;
                                    range.Calculate();
                                }

                                //set background color
                                range.Interior.ColorIndex = (int)cell.BackgroundColor;



                                object value;

                                if (cell.Value != null)
                                {
                                    value = null;
                                    // Values whose type name matches one of the DB wrapper names
                                    // are handed to Excel as their ToString text. All other values
                                    // go in as they are.
                                    if (isDBType(cell.Value))
                                        value = cell.Value.ToString();
                                    else
                                        value = cell.Value;

                                    // A value whose text is empty, such as an empty DBString, is
                                    // not written, so any existing cell content stays.
                                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                                        range.Value2 = value;
                                }
                            }
                        }
                    }
                }
                

                // In visible mode Excel stays open with the workbook unsaved and file unused, and
                // the first sheet brought to the front.
                if (isVisible)
                {
                    //set visible
                    xls.Visible = true;
                    workBook.Sheets[1].Activate();
                }
                else
                {
                    //save workbook with name
                    workBook.SaveAs(file, XlFileFormat.xlWorkbookNormal,
                        CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue, XlSaveAsAccessMode.xlExclusive, CYVETOWorkbook.MisValue,
                        CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue);
                    // xlWorkbookNormal saves in the classic .xls format. Close and Quit run only
                    // on this branch.
                    workBook.Close(true, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue);
                    xls.Quit();
                }

                //release
                CYVETOExcelTool.ReleaseObject(xls);
                // Both references are released on either branch, so the visible Excel instance
                // then lives on without a reference from this code.
                CYVETOExcelTool.ReleaseObject(workBook);
            }
        }

        /// <summary>
        /// Matching is by simple type name only, so any type with one of these names counts,
        /// whatever its namespace. A null value would fail at GetType, and the caller checks for
        /// null first.
        /// </summary>
        private static bool isDBType(object value)
        {
            bool retVal = false;

            switch (value.GetType().Name)
            {
                case "DBBool":
                case "DBDateTime":
                case "DBDecimal":
                case "DBGuid":
                case "DBInt":
                case "DBString":
                    retVal = true;
                    break;
            }
            return retVal;
        }
    }
}
