using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>Look-ups of the framework's own tables (modules).</summary>
    public static class Utils
    {
        /// <summary>The id of the module of that code (cModul.kodModulu, e.g. "RT"); null for an unknown code.</summary>
        public static string VratIdModulu(string kodModulu, DBGuid sId)
        {
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cModul", sId, "kodModulu = @kodModulu",
                new CYVETODataCommunication.CYVETODataProviderParameters("kodModulu", kodModulu));
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["id"].ToString() : null;
        }
    }
}
