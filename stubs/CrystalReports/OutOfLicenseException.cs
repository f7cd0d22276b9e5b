// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.OutOfLicenseException), which is not served here: the plain
// object model of a report definition that Sestavy/cPrepareReportObject reads; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>The report engine has no free licence for another report; cPrepareReportObject retries.</summary>
    public class OutOfLicenseException : System.Exception
    {
    }
}
