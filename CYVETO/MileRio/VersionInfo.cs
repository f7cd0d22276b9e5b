using System.Data;
using System.Linq;
using System.Reflection;

namespace CYVETO.MileRio
{
    /// <summary>Versions shown in the error windows: of the program and of its database.</summary>
    public static class VersionInfo
    {
        /// <summary>Version of the program (of its assembly).</summary>
        public static string Aplikace
        {
            get { return typeof(VersionInfo).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>Version of the last database script (adm_DB_version, highest sequence); "" without a database.</summary>
        public static string Databaze()
        {
            if (Enviroment.BezimBezDatabaze)
                return "";
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("adm_DB_version", Session.Current.ID);
            DataRow posledni = dt == null ? null : dt.Rows.Cast<DataRow>().OrderBy(r => System.Convert.ToInt64(r["sequence"])).LastOrDefault();
            return posledni == null ? "" : posledni["version"].ToString();
        }
    }
}
