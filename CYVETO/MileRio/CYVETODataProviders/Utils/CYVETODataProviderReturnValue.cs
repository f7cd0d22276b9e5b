using System;
using System.Data;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>Result of a data-store request: the data, or the row count of a count request.</summary>
    [Serializable]
    public class CYVETODataProviderReturnValue
    {
        public DataSet ResultDataset { get; set; }
        public int? RowCount { get; set; }
    }
}
