using System;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// A report that has no data and may not be shown empty (DefiniceSestavy.ShowEmptyReport is off); the message
    /// names the report.
    /// </summary>
    [Serializable]
    public class EmptyReport : Exception
    {
        public EmptyReport(string message)
            : base(message)
        {
        }
    }
}
