// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine.ReportDocument), which is not served here.
// startClass creates one only to keep the library referenced; ReportUtility prepares its definition; Sestavy/cPrepareReportObject
// loads, fills and exports one. Nothing is rendered.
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

        private readonly Database database = new Database();
        public Database Database { get { return database; } }

        private string fileName;
        private object dataSource;

        /// <summary>
        /// Takes the report file (.rpt). The stand-in cannot read the Crystal format: it only checks that the file
        /// is there (as the engine would fail on a missing one) and keeps its path; the definition stays empty.
        /// </summary>
        public void Load(string filename)
        {
            if (!System.IO.File.Exists(filename))
                throw new System.IO.FileNotFoundException("Soubor sestavy nebyl nalezen.", filename);
            fileName = filename;
        }

        public void SetDataSource(System.Data.DataTable dataTable)
        {
            dataSource = dataTable;
        }

        public void SetDataSource(System.Data.DataSet dataSet)
        {
            dataSource = dataSet;
        }

        /// <summary>
        /// Exporting renders the report, which needs the Crystal Reports engine: not available here.
        /// </summary>
        public System.IO.Stream ExportToStream(CrystalDecisions.Shared.ExportFormatType formatType)
        {
            throw new System.NotSupportedException("Crystal Reports (" + fileName + ", " + formatType + ") is not available here; nothing is rendered.");
        }

        public void Close()
        {
            fileName = null;
            dataSource = null;
        }

        public void Dispose()
        {
        }
    }
}
