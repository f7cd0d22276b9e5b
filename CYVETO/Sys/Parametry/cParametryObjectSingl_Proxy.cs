/*
 * Two DejHodnotu overloads forward string arguments to cParametryObjectSingl and return a string.
 * They go through CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, casting the result back
 * to string, or call a fresh instance directly.
 */
using CYVETO.MileRio;
using CYVETO.Servis;

namespace CYVETO.Sys.Parametry
{
    public class cParametryObjectSingl_Proxy
    {
        static public string DejHodnotu(string cParametryKlic, string cModul_id, string cObject_id, string cObject_name, string session_id) { if (AvTrace.OnlyOneProxy) { return (string)CallProcedure.Invoke(typeof(cParametryObjectSingl), "DejHodnotu", new object[] { cParametryKlic, cModul_id, cObject_id, cObject_name, session_id }, null); } else { cParametryObjectSingl a = new cParametryObjectSingl(); return a.DejHodnotu(cParametryKlic, cModul_id, cObject_id, cObject_name, session_id); } }
        /// <summary>
        /// Both overloads share the name string and take only string parameters, so the array
        /// length alone tells them apart: four here, five above.
        /// </summary>
        static public string DejHodnotu(string cParametry_id, string cObject_id, string cObject_name, string session_id) { if (AvTrace.OnlyOneProxy) { return (string)CallProcedure.Invoke(typeof(cParametryObjectSingl), "DejHodnotu", new object[] { cParametry_id, cObject_id, cObject_name, session_id }, null); } else { cParametryObjectSingl a = new cParametryObjectSingl(); return a.DejHodnotu(cParametry_id, cObject_id, cObject_name, session_id); } }
    }
}
