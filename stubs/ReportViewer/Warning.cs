// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms.Warning), which is not served here: a warning
// of report rendering.
namespace Microsoft.Reporting.WinForms
{
    public class Warning
    {
        public string Message { get; set; }
    }
}
