/*
 * Declares a contract for a report definition window. It loads a definition from an agenda's data
 * source, report, column and group records and shows itself as a form.
 */
using System.Collections.Generic;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Okno pro definici sestavy
    /// </summary>
    public interface IRDReportDefinitionWindow
    {
        /// <summary>
        /// The column mapping is passed as a two-dimensional string array.
        /// </summary>
        void NactiDefiniciZAgendy(CYVETO.MileRio.RD.cRDDatovyZdroj _cRDDatovyZdroj, cRDReportDefinition _cRDReportDefinition, List<cRDColumnDefinition> _cRDColumnDefinition_list, List<cRDGroupDefinition> _cRDGroupDefinition_list, string[,] _sQLColumnMapping);

        void ShowAsForm(PraAgenda agenda);
    }
}
