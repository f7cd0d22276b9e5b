/*
 * Declares a data-list contract: an IDataSource to load from, the DataTable with its current row
 * and number, refresh and filter calls, selected rows and two flags.
 */
using System.Data;

namespace CYVETO.WinControls.Interfaces
{
    public interface ISeznamProMenu
    {
        CYVETO.MileRio.IDataSource ObjektProLoad { get; set; }
        DataTable GetDataTable();
        int CurrentRowNumber { get; set; }
        DataRow CurrentDataRow { get; }
        void RefreshDataset();
        /// <summary>
        /// Each refresh and filter call has a parameterless form and a form taking a bool, and the
        /// interface leaves the parameterless default to implementers.
        /// </summary>
        void RefreshDataset(bool vzdyBezVlakna);
        void FilterData();
        void FilterData(bool vzdyBezVlakna);
        DataTable GetSelectedRows();
        bool IsMultiSelect { get; set; }
        bool ShowFiltrMenu { get; }
    }
}
