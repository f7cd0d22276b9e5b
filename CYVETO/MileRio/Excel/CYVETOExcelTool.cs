/*
 * Converts between column numbers and Excel letter addresses, releases Excel COM objects, and
 * writes a DataSet as an XML Spreadsheet 2003 workbook string. RowAndColumnFromPosition returns
 * the 1-based row and column, which callers such as CYVETOCellCollection shift to zero-based
 * indexes. ExcelColumnFromNumber is its inverse for columns. ConvertToExcelXmlFrom builds the
 * document with XmlDocument and passes each value to addCell with a data type and an optional
 * style.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml;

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
            // Base 26 with no zero digit: subtracting 1 before % and / maps 26 to Z. For 28, 27 %
            // 26 = 1 gives B, then 27 / 26 = 1 gives A, so the result is AB; zero or a negative
            // number gives an empty string.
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
            // If no digits follow the letters, int.Parse throws FormatException.
            row = int.Parse(position.Substring(i));
        }

        /// <summary>
        /// Uvolní COM objekt Excelu, aby proces Excelu nezůstal viset.
        /// </summary>
        public static void ReleaseObject(object obj)
        {
            try
            {
                if (obj != null && System.Runtime.InteropServices.Marshal.IsComObject(obj))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
            }
            finally
            {
                // Runs even when the release throws, and that exception still propagates after the
                // collection.
                GC.Collect();
            }
        }

        /// <summary>
        /// Data setu jako sešit Excelu ve formátu XML Spreadsheet 2003: každá tabulka jeden list, v prvním řádku
        /// názvy sloupců, čísla jako Number, data jako DateTime, ostatní jako String; NULL je prázdná buňka.
        /// </summary>
        public static string ConvertToExcelXmlFrom(DataSet dataSet)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""));
            XmlElement workbook = doc.CreateElement("Workbook", ss);
            workbook.SetAttribute("xmlns:ss", ss);
            doc.AppendChild(workbook);
            XmlElement styles = (XmlElement)workbook.AppendChild(doc.CreateElement("Styles", ss));
            XmlElement datum = (XmlElement)styles.AppendChild(doc.CreateElement("Style", ss));
            // One shared style for dates; date cells refer to it by this ID, and General Date
            // shows both date and time.
            datum.SetAttribute("ID", ss, "datum");
            ((XmlElement)datum.AppendChild(doc.CreateElement("NumberFormat", ss))).SetAttribute("Format", ss, "General Date");

            foreach (DataTable table in dataSet.Tables)
            {
                XmlElement sheet = (XmlElement)workbook.AppendChild(doc.CreateElement("Worksheet", ss));
                sheet.SetAttribute("Name", ss, table.TableName);
                XmlElement xmlTable = (XmlElement)sheet.AppendChild(doc.CreateElement("Table", ss));

                XmlElement header = (XmlElement)xmlTable.AppendChild(doc.CreateElement("Row", ss));
                foreach (DataColumn column in table.Columns)
                    addCell(doc, header, "String", string.IsNullOrEmpty(column.Caption) ? column.ColumnName : column.Caption, null);

                foreach (DataRow row in table.Rows)
                {
                    XmlElement xmlRow = (XmlElement)xmlTable.AppendChild(doc.CreateElement("Row", ss));
                    foreach (DataColumn column in table.Columns)
                    {
                        object value = row[column];
                        // An empty Cell element keeps later cells in their columns. Dates are
                        // written as ISO text with the datum style, and the listed numeric types
                        // in the invariant culture, so the decimal point is a dot. Everything
                        // else, bool and Guid included, is written as String in the current
                        // culture.
                        if (value == null || value == DBNull.Value)
                            xmlRow.AppendChild(doc.CreateElement("Cell", ss));
                        else if (value is DateTime)
                            addCell(doc, xmlRow, "DateTime", ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), "datum");
                        else if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
                            addCell(doc, xmlRow, "Number", Convert.ToString(value, CultureInfo.InvariantCulture), null);
                        else
                            addCell(doc, xmlRow, "String", Convert.ToString(value, CultureInfo.CurrentCulture), null);
                    }
                }
            }
            return doc.OuterXml;
        }

        private static void addCell(XmlDocument doc, XmlElement row, string type, string text, string styleId)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XmlElement cell = (XmlElement)row.AppendChild(doc.CreateElement("Cell", ss));
            // Only date cells pass a style; other cells carry no StyleID attribute.
            if (styleId != null)
                cell.SetAttribute("StyleID", ss, styleId);
            XmlElement data = (XmlElement)cell.AppendChild(doc.CreateElement("Data", ss));
            data.SetAttribute("Type", ss, type);
            data.InnerText = text;
        }
    }
}
