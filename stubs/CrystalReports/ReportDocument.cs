// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportDocument), which is not served here.
// startClass creates one only to keep the library referenced; ReportUtility prepares its definition. Nothing is rendered.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Report document stand-in: print options, sections with their objects, and formula fields, all empty at first.
    /// </summary>
    public class ReportDocument : System.IDisposable
    {
        private readonly PrintOptions printOptions = new PrintOptions();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();

        public PrintOptions PrintOptions { get { return printOptions; } }
        public ReportDefinition ReportDefinition { get { return reportDefinition; } }
        public DataDefinition DataDefinition { get { return dataDefinition; } }

        public void Dispose()
        {
        }
    }
}
