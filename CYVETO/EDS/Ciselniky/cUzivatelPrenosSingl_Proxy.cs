/*
 * Routes Export and Import through CallProcedure.Invoke by type and method name when
 * AvTrace.OnlyOneProxy is set; otherwise it calls a new cUzivatelPrenosSingl directly.
 */
using CYVETO.MileRio;

using CYVETO.EDS.Base;
using CYVETO.Sys;
using CYVETO.Sys.Data;


namespace CYVETO.EDS.Ciselniky
{
	public class cUzivatelPrenosSingl_Proxy
	{
		public static string Export(string where, DBGuid sessionId)
		{
			// The method name string and argument order must match cUzivatelPrenosSingl.Export,
			// because the result is cast to string.
			if (AvTrace.OnlyOneProxy)
				return (string)CallProcedure.Invoke(typeof(cUzivatelPrenosSingl), "Export", new object[] { where, sessionId });

			cUzivatelPrenosSingl svc = new cUzivatelPrenosSingl();
			return svc.Export(where, sessionId);
		}

		public static UzivatelImportResult Import(string xml, DBGuid sessionId)
		{
			if (AvTrace.OnlyOneProxy)
				return (UzivatelImportResult)CallProcedure.Invoke(typeof(cUzivatelPrenosSingl), "Import", new object[] { xml, sessionId });

			cUzivatelPrenosSingl svc = new cUzivatelPrenosSingl();
			return svc.Import(xml, sessionId);
		}
	}
}
