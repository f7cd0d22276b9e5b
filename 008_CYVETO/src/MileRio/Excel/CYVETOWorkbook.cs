using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// An Excel workbook as the server fills it (cMivezoOfficeDochazkaSingl.SestavaDochazka) and the client writes it:
    /// its sheets in order.
    /// </summary>
    [Serializable]
    public class CYVETOWorkbook
    {
        private List<CYVETOWorksheet> worksheets = new List<CYVETOWorksheet>();
        public List<CYVETOWorksheet> Worksheets
        {
            get { return worksheets; }
        }
    }
}
