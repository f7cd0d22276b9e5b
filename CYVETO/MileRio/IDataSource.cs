using System.Collections;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>Where a list (grid, tree) loads its rows from: a data store object with a where and additional parameters.</summary>
    public interface IDataSource
    {
        string SQLObjectName { get; set; }
        string Where { get; set; }
        Hashtable AdditionalParms { get; set; }
        DBGuid SessionId { get; set; }
        bool PermanentConnection { get; set; }
        DataTable LoadTable();
        DataTable LoadTable(string guid);
    }
}
