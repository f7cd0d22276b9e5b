using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// One column of the select a P2O query object builds: its name (the name ordering and the enum of
    /// the P2O use), the SQL expression, and an alias when the result column is named differently.
    /// </summary>
    [Serializable]
    public class SSWSQLSelectColumnDetails
    {
        public string ColumnName { get; set; }
        public string ColumnExpression { get; set; }
        public string ColumnAlias { get; set; }
    }
}
