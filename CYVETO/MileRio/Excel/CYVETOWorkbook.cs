using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// An Excel workbook as the server fills it (cMivezoOfficeDochazkaSingl.SestavaDochazka) and the client writes it:
    /// its sheets in order, and for reading through Excel the opened workbook and how many cells to read.
    /// </summary>
    [Serializable]
    public class CYVETOWorkbook
    {
        /// <summary>
        /// Vynechaný nepovinný argument volání Excelu (COM).
        /// </summary>
        public static readonly object MisValue = System.Reflection.Missing.Value;

        /// <summary>
        /// Soubor, který se otevře a přepíše (šablona); prázdný = nový sešit.
        /// </summary>
        public string fileName;

        /// <summary>
        /// Otevřený sešit Excelu, ze kterého Decode čte.
        /// </summary>
        [NonSerialized]
        public Microsoft.Office.Interop.Excel.Workbook XlsWorkBook;

        /// <summary>
        /// Decode čte buňky použité oblasti listu (jinak jen levou horní); RowRange a ColumnRange ji omezují.
        /// </summary>
        public bool LoadCells;
        public int? RowRange;
        public int? ColumnRange;

        private List<CYVETOWorksheet> worksheets = new List<CYVETOWorksheet>();
        public List<CYVETOWorksheet> Worksheets
        {
            get { return worksheets; }
        }
    }
}
