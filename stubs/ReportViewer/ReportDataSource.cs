// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms.ReportDataSource), which is not served here:
// a named data source (a DataTable) of a local report.
namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }
}
