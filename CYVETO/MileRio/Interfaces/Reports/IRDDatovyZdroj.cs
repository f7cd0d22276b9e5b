/*
 * Declares a contract for a report data source. It holds identity, SQL name, captions, its
 * columns, owning module and project ids, a filter expression and a disposition.
 */
using System.Collections.Generic;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.Interfaces.Reports
{
    /// <summary>
    /// Datový zdroj sestavy
    /// </summary>
    public interface IRDDatovyZdroj
    {
        string ID { get; set; }

        string Name { get; set; }

        string SqlName { get; set; }

        string Caption { get; set; }

        string Description { get; set; }

        /// <summary>
        /// Get-only, so the column set is changed through the returned list rather than by
        /// replacing the list.
        /// </summary>
        IList<IRDDataSourceColumn> Columns { get; }

        string CModulId { get; set; }

        string CProjektId { get; set; }

        IEnumerable<IRDDatovyZdroj> GetAvailableRDDatovyZdrojs();

        string FilterExpression { get; set; }

        bool IsBase { get; set; }

        DispositionDatovyZdrojEnum Disposition { get; set; }

    }
}
