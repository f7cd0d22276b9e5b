// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms.ReportViewer), which is not served here: the
// viewer holding a local report that RDReports/cRDReportDefinitionSingl renders on the server. The report
// definition and data sources are kept; rendering throws NotSupportedException (no RDLC engine here).
namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer
    {
        private LocalReport localReport = new LocalReport();

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport { get { return localReport; } }

        public void Reset()
        {
            localReport = new LocalReport();
        }
    }
}
