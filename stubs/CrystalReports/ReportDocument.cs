// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportDocument), which is not served here.
// startClass only creates one to keep the library referenced; nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Crystal Reports report document stand-in: an empty document.
    /// </summary>
    public class ReportDocument : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
