/*
 * Forwards the saving and deleting of report list entries to cRDSestavySeznamSingl, through
 * CallProcedure.Invoke by method name when AvTrace.OnlyOneProxy is set, or through a direct call
 * on a new instance.
 */
using System.Collections.Generic;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.RDReports
{
	public class cRDSestavySeznamSingl_Proxy
	{
        public static string Save(cRDSestavySeznam _cRDSestavySeznam)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (string)CallProcedure.Invoke(typeof(cRDSestavySeznamSingl), "Save", new object[] { _cRDSestavySeznam }, null);
			else
			{
                // The local variable has the same name as the type cRDSestavySeznamSingl, so on
                // the next line that name refers to this instance, not to the type.
                var cRDSestavySeznamSingl = new cRDSestavySeznamSingl();
				return cRDSestavySeznamSingl.Save(_cRDSestavySeznam);
			}
		}

        public static void Delete(cRDSestavySeznam _cRDSestavySeznam, List<string> nodesToDelete)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				CallProcedure.Invoke(typeof(cRDSestavySeznamSingl), "Delete", new object[] { _cRDSestavySeznam, nodesToDelete }, null);
			else
			{
                var rDSestavySeznamSingl = new cRDSestavySeznamSingl();
                rDSestavySeznamSingl.Delete(_cRDSestavySeznam, nodesToDelete);
			}
		}
	}
}
