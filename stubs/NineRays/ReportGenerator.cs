// Stand-in for the NineRays (SharpShooter) report generator (NineRays.Reporting.Components.ReportGenerator),
// which is not served here: it takes the template and the data sources, but it has no rendering engine,
// so no document is ever prepared (IsPrepared stays false) and nothing is saved.
using System;
using System.IO;

namespace NineRays.Reporting.Components
{
    public class ReportGenerator : IDisposable
    {
        public ObjectPointerCollection DataSources { get; set; }
        public bool ModalProgressForm { get; set; }
        public bool IsPrepared { get; private set; }
        private string template;

        public void LoadTemplate(string fileName)
        {
            template = File.ReadAllText(fileName);
        }

        public void RenderDocument()
        {
            IsPrepared = false;
        }

        public void SaveDocument(string fileName)
        {
            throw new InvalidOperationException("Dokument sestavy nebyl připraven.");
        }

        public void Dispose()
        {
            template = null;
        }
    }
}
