/*
 * Writes an in-memory CYVETO workbook model to Excel through COM automation, and reads an open
 * Excel workbook back into that model. EncodeAndSave starts Excel and either opens the model's
 * fileName or creates a blank workbook. It then walks each model worksheet's rows and cells and
 * applies number format, font, colours, formula and value to the Excel cell at position key + 1.
 * Finally it either shows Excel or saves and quits, and it releases the COM objects in both cases.
 * Decode builds a new model from w.XlsWorkBook using 0-based row and column keys, the same
 * convention EncodeAndSave consumes.
 */
using System;
using System.Collections;
using CYVETO.MileRio.Excel;

namespace CYVETO.MileRio.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

     /// <summary>
     /// Has no fields, so each call works only with the COM objects it creates or is given.
     /// </summary>
     public class InteropGenerator : IGenerator
    {

        /// <summary>
        /// When isVisible is true, the file argument is not used and Excel stays open with the
        /// unsaved workbook.
        /// </summary>
        public void EncodeAndSave(CYVETOWorkbook workbook, string file, bool isVisible)
        {

            // Creates the Excel application as a COM object from the CLSID below rather than
            // through a typed constructor.
            Excel.Application application = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new System.Guid("00024500-0000-0000-C000-000000000046")));

            //zalozi novou instnanci excelu- implemetnata jako COM objekt
            if (application == null)
                throw new Exception("EXCEL nebyl spusten. Zkontrolujte, zda je Vas Office spravne nainstalovan a reference na projekt je v poradku.");

            Excel.Workbook _workbook;
            // A null or empty fileName starts from a blank single-sheet workbook; otherwise the
            // file is opened with every optional argument passed as MisValue.
            if (String.IsNullOrEmpty(workbook.fileName))
                _workbook = application.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            else
                _workbook = application.Workbooks.Open(workbook.fileName, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                  CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue,
                  CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue);
            //otevre zadany soubor

            for (int i = 0; i < workbook.Worksheets.Count; i++)
            {
                CYVETOCellCollection cells = workbook.Worksheets[i].CellCollection;
                Excel.Worksheet sheet;
                // Excel sheets are 1-based, so model sheet i reuses Sheets[i + 1] when it exists.
                // Otherwise a sheet is added after Sheets[i], the one just filled. For a blank
                // workbook, model sheet 0 reuses its single sheet and model sheet 1 is added after
                // it.
                if (_workbook.Worksheets.Count > i)
                {
                    //zakladni list vytvorem automaticky, a pokud je treba, tak pridam dalsi
                    sheet = (Excel.Worksheet)_workbook.Sheets[i + 1];
                }
                else
                {

                    sheet = (Excel.Worksheet)_workbook.Sheets.Add(CYVETOWorkbook.MisValue, ((Excel.Worksheet)_workbook.Sheets[i]), CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue);
                }
                // Sheets that already exist in an opened file are renamed as well, in order.
                sheet.Name = workbook.Worksheets[i].Name;


                if (sheet != null)
                {
                    // The cell collection enumerates as a dictionary whose key is the row index
                    // and whose value is a CYVETORow; each row enumerates column key to
                    // CYVETOCell.
                    IDictionaryEnumerator _rowEnum = cells.GetEnumerator();
                    while (_rowEnum.MoveNext())
                    {
                        IDictionaryEnumerator _colEnum = ((CYVETORow)_rowEnum.Value).GetEnumerator();
                        int row = (int)_rowEnum.Key;
                        while (_colEnum.MoveNext())
                        {
                            CYVETOCell _cell = (CYVETOCell)_colEnum.Value;

                            // Model keys are 0-based, so row key 0 with column key 2 lands on
                            // Cells[1, 3], which is C1.
                            Excel.Range _range = (Excel.Range)sheet.Cells[row + 1, (int)_colEnum.Key + 1];

                            // Vlastni writes the cell's own format string as is, Nenastavovat
                            // leaves Excel's format untouched, and any other value is mapped to a
                            // format string.
                            if (_cell.Format.NumberFormat == CYVETOFormat.NumberFormats.Vlastni)
                            {
                                if (!String.IsNullOrEmpty(_cell.Format.FormatString))
                                    _range.NumberFormat = _cell.Format.FormatString;
                            }
                            else if (_cell.Format.NumberFormat != CYVETOFormat.NumberFormats.Nenastavovat)
                                _range.NumberFormat = CYVETOFormat.GetStringNumberFormat(_cell.Format.NumberFormat);

                            if (!String.IsNullOrEmpty(_cell.Font.FontFamily))
                                _range.Font.Name = _cell.Font.FontFamily;

                            // Bold, Italic and Size are nullable; null keeps whatever the Excel
                            // cell already has.
                            if (_cell.Font.Bold != null)
                                _range.Font.Bold = _cell.Font.Bold;

                            if (_cell.Font.Italic != null)
                                _range.Font.Italic = _cell.Font.Italic;

                            if (_cell.Font.Size != null)
                                _range.Font.Size = _cell.Font.Size;

                            // Default keeps Excel's colour; any other palette value is written by
                            // its numeric value as a ColorIndex.
                            if (_cell.Font.Color != CYVETOColor.ColorPallete.Default)

                                _range.Font.ColorIndex = (int)_cell.Font.Color;

                            // Value2 is assigned after the formula, so a cell that also has a
                            // non-empty value ends up holding that value instead of the formula.
                            if (_cell.HasFormula)
                            {
                                _range.Formula = _cell.Formula;
                                _range.Calculate();
                            }

                            if (_cell.BackgroundColor != CYVETOColor.ColorPallete.Default)
                                _range.Interior.ColorIndex = (int)_cell.BackgroundColor;

                            if (_cell.Value != null)
                            {
                                object _tempVal = null;
                                // Values whose type isDBType accepts are written as their string
                                // form. A value whose string form is empty is not written at all,
                                // so the Excel cell keeps its content.
                                if (isDBType(_cell.Value))
                                {

                                    _tempVal = _cell.Value.ToString();
                                }
                                else
                                    _tempVal = _cell.Value;
                                if (_tempVal != null && !String.IsNullOrEmpty(_tempVal.ToString()))
                                    _range.Value2 = _tempVal;
                            }
                        }
                    }
                }

            }

            // Activate brings the first sheet to the front for the user.
            if (isVisible)
            {
                application.Visible = true;
                _workbook.Sheets[1].Activate();
            }
            else
            {
                // Saves in the xlWorkbookNormal format with exclusive access, then closes the
                // workbook and quits Excel.
                _workbook.SaveAs(file, Excel.XlFileFormat.xlWorkbookNormal, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, Excel.XlSaveAsAccessMode.xlExclusive, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue);
                _workbook.Close(true, CYVETOWorkbook.MisValue, CYVETOWorkbook.MisValue);
                application.Quit();
            }

            CYVETOExcelTool.ReleaseObject(application);
            CYVETOExcelTool.ReleaseObject(_workbook);
        }


        /// <summary>
        /// Reads from the Excel workbook already held in w.XlsWorkBook. It returns a new model and
        /// uses w only for LoadCells, RowRange and ColumnRange.
        /// </summary>
        public CYVETOWorkbook Decode(CYVETOWorkbook w)
        {
            CYVETOWorkbook _workbook = new CYVETOWorkbook();

            foreach (Excel.Worksheet s in w.XlsWorkBook.Worksheets)
            {
                CYVETOWorksheet _sheet = new CYVETOWorksheet(s.Name);

                // Value2 of a multi-cell range is a 1-based object[,]. A single cell gives a
                // scalar, which is wrapped into a 1x1 array. An empty sheet gives null and is
                // added to the model without a cell collection.
                object _raw = s.UsedRange.Value2;
                var values = _raw as object[,];
                if (values == null && _raw != null)
                    values = new object[,] { { _raw } };
                Excel.Range r = s.UsedRange;
                //range of dimension cells with values
                if (values != null)
                {
                    CYVETOCellCollection cellsCollection = new CYVETOCellCollection();
                    // When LoadCells is false the bounds stay at 1..1, so only the top-left cell
                    // of the used range is read.
                    int _rowstart = 1, _rowend = 1, _colstart = 1, _colend = 1;
                    if (w.LoadCells)
                    {
                        _rowstart = 1;
                        // A RowRange smaller than the used row count caps the loop at RowRange +
                        // 1. For example, with 10 used rows, RowRange 3 reads rows 1..4 and
                        // RowRange 20 reads rows 1..10. Columns follow the same rule.
                        _rowend = w.RowRange == null ? values.GetLength(0) : (w.RowRange < values.GetLength(0) || w.RowRange == null ? w.RowRange.Value + 1 : values.GetLength(0));
                        _colstart = 1;
                        _colend = w.ColumnRange == null ? values.GetLength(1) : (w.ColumnRange < values.GetLength(1) || w.ColumnRange == null ? w.ColumnRange.Value + 1 : values.GetLength(1));
                    }
                    for (int k = _rowstart; k <= _rowend; k++)
                    {
                        CYVETORow _row = new CYVETORow();
                        for (int j = _colstart; j <= _colend; j++)
                        {
                            // The position is relative to the used range, like the indices of the
                            // values array; the keys below add the used range's offset.
                            Excel.Range cell = r.get_Range(CYVETOExcelTool.ExcelPositionFromRowAndColumn(k, j));
                            CYVETOCell _cell = new CYVETOCell();

                            _cell.Formula = cell.Formula ?? (string)_cell.Value;

                            _cell.Value = cell.Value2;

                            // Turns Excel's ColorIndex into the palette enum by its numeric value.
                            _cell.BackgroundColor = (CYVETOColor.ColorPallete.Parse(typeof(CYVETOColor.ColorPallete), Enum.ToObject(typeof(CYVETOColor.ColorPallete), cell.Interior.ColorIndex).ToString()));

                            string _format = (string)cell.NumberFormat;
                            // When the string maps to Vlastni, the raw format string is kept so
                            // EncodeAndSave can write it back.
                            _cell.Format.NumberFormat = CYVETOFormat.GetNumberFormat(_format);
                            if (_cell.Format.NumberFormat == CYVETOFormat.NumberFormats.Vlastni)
                                _cell.Format.FormatString = _format;

                            // Each font property is copied only when Excel does not report DBNull
                            // for it.
                            if (!(cell.Font.Name is System.DBNull))
                                _cell.Font.FontFamily = (string)cell.Font.Name;
                            if (!(cell.Font.Bold is System.DBNull))
                                _cell.Font.Bold = (bool)cell.Font.Bold;
                            if (!(cell.Font.Italic is System.DBNull))
                                _cell.Font.Italic = (bool)cell.Font.Italic;
                            if (!(cell.Font.Size is System.DBNull))
                                _cell.Font.Size = (double?)cell.Font.Size;
                            if (!(cell.Font.Color is System.DBNull))
                                _cell.Font.Color = CYVETOColor.ColorPallete.Parse(typeof(CYVETOColor.ColorPallete), Enum.ToObject(typeof(CYVETOColor.ColorPallete), cell.Font.ColorIndex).ToString());
                            if (!(cell.Font.Strikethrough is System.DBNull))
                                _cell.Font.Strikethrough = (bool)cell.Font.Strikethrough;

                            // The keys are shifted to 0-based sheet positions so a decoded model
                            // can be passed to EncodeAndSave again.
                            _row.Cells.Add(r.Column + j - 2, _cell);
                        }
                        // For a used range starting at C5 (Row 5, Column 3), k = 1 and j = 1 give
                        // row key 4 and column key 2, which EncodeAndSave writes back to Cells[5,
                        // 3].
                        cellsCollection.Rows.Add(r.Row + k - 2, _row);
                    }
                    _sheet.CellCollection = cellsCollection;
                }
                _workbook.Worksheets.Add(_sheet);
            }
            return _workbook;
        }


        /// <summary>
        /// Matches only the listed runtime type names, ignoring namespace. DBNull and every other
        /// type return false and are written unchanged.
        /// </summary>
        private static bool isDBType(object value)
        {
            bool rtn = false;
            switch (value.GetType().Name)
            {
                //Protože se v DataRow nacházejí Object(DBNull.Value), které také spadají pod Database provider, je třeba se vyhnou stejnému patternu jmen! 
                //Tzn není možné pro ! DB* využít všechn DB*, musí se vypisovat jednotlivě tak aby DBOdkud net. provider nevracel i ostatní
                case "DBBool":
                case "DBDateTime":
                case "DBDecimal":
                case "DBGuid":
                case "DBInt":
                case "DBString":
                case "Guid":
                    rtn = true;
                    break;
            }
            return rtn;
        }

    }
}
