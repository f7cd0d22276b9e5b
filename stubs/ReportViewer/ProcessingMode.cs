// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms.ProcessingMode), which is not served here.
namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }
}
