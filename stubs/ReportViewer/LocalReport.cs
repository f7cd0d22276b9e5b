// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms.LocalReport), which is not served here: keeps
// the loaded RDLC definition and the data sources; Render throws NotSupportedException, there is no report engine.
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();

        public Collection<ReportDataSource> DataSources { get { return dataSources; } }

        /// <summary>Načtená definice sestavy (RDLC XML).</summary>
        public string ReportDefinition { get; private set; }

        public void LoadReportDefinition(Stream report)
        {
            using (StreamReader reader = new StreamReader(report))
                ReportDefinition = reader.ReadToEnd();
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            throw new NotSupportedException("ReportViewer není k dispozici, sestavu " + format + " nelze vytvořit.");
        }
    }
}
