// Stand-in for Microsoft.Office.Interop.Excel, the Excel interop assembly, which is not available here (no COM, no
// Office): the application, workbooks, sheets and ranges that MileRio/Excel (CYVETOEncodeXls, CYVETODecodeXls,
// InteropGenerator) drive, with the members they call. Excel can't be started, so creating the Application throws
// NotSupportedException; the rest is only the shape of the object model.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Only the shape of the Excel object model is given: the Application constructor throws, so
    /// any caller that starts by creating Excel stops there. Quit and Close do nothing, and
    /// enumerating Sheets yields no sheets at all, while Excel's Sheets enumerates every sheet of
    /// the workbook.
    /// </summary>
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3
    }

    public class Application
    {
        public Application()
        {
            throw new NotSupportedException("Excel není k dispozici.");
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            throw new NotSupportedException("Excel není k dispozici.");
        }

        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password, object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter, object addToMru, object local, object corruptLoad)
        {
            throw new NotSupportedException("Excel není k dispozici.");
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; private set; }

        public Sheets Sheets { get; private set; }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            throw new NotSupportedException("Excel není k dispozici.");
        }

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
        }
    }

    public class Sheets : IEnumerable
    {
        public int Count { get; private set; }

        public dynamic this[object index]
        {
            get { throw new NotSupportedException("Excel není k dispozici."); }
        }

        public object Add(object before, object after, object count, object type)
        {
            throw new NotSupportedException("Excel není k dispozici.");
        }

        public IEnumerator GetEnumerator()
        {
            return new object[0].GetEnumerator();
        }
    }

    public class Worksheet
    {
        public string Name { get; set; }

        public Range UsedRange { get; private set; }

        public Range Cells { get; private set; }
    }

    public class Range
    {
        public dynamic Value2 { get; set; }

        public dynamic Formula { get; set; }

        public dynamic NumberFormat { get; set; }

        public Interior Interior { get; private set; }

        public Font Font { get; private set; }

        public int Row { get; private set; }

        public int Column { get; private set; }

        public dynamic this[object rowIndex, object columnIndex]
        {
            get { throw new NotSupportedException("Excel není k dispozici."); }
        }

        public Range get_Range(object cell1, object cell2 = null)
        {
            throw new NotSupportedException("Excel není k dispozici.");
        }

        public object Calculate()
        {
            return null;
        }
    }

    public class Interior
    {
        public dynamic ColorIndex { get; set; }
    }

    public class Font
    {
        public dynamic Name { get; set; }
        public dynamic Bold { get; set; }
        public dynamic Italic { get; set; }
        public dynamic Strikethrough { get; set; }
        public dynamic Size { get; set; }
        public dynamic Color { get; set; }
        public dynamic ColorIndex { get; set; }
    }
}
