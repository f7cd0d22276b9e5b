using System.Data;
using CYVETO.MileRio;

namespace CYVETO.Sys.Parametry
{
    /// <summary>
    /// Pomůcky parametrů aplikace.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Id modulu (cModul) podle jeho kódu (kodModulu, např. "EDS", "GC"), ze serverové cache;
        /// null, když modul neexistuje.
        /// </summary>
        public static string VratIdModulu(string modul, DBGuid sId)
        {
            string filtr = string.Format("kodModulu = '{0}'", (modul ?? string.Empty).Replace("'", "''"));
            DataSet ds = CYVETOServerCacheSingl_Proxy.GetDataSetFromCache(sId, "cModul", "cModul", filtr);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return null;
            return ds.Tables[0].Rows[0]["id"].ToString();
        }
    }
}
