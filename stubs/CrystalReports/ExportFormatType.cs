// Stand-in for Crystal Reports (CrystalDecisions.Shared.ExportFormatType), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.Shared
{
    /// <summary>The formats a report is exported to.</summary>
    public enum ExportFormatType
    {
        CrystalReport,
        RichText,
        PortableDocFormat,
        HTML40
    }
}
