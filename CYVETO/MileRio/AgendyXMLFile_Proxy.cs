/*
 * Forwards one call to AgendyXMLFile.SeznamAgend. When AvTrace.OnlyOneProxy is set, it goes
 * through CallProcedure.Invoke by method name; otherwise it is called directly on a new
 * AgendyXMLFile.
 */
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class AgendyXMLFile_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static string SeznamAgend(string appIdentifier, DBGuid sId, CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani typRozhrani)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(AgendyXMLFile), "SeznamAgend", new object[] { appIdentifier, sId, typRozhrani }, null);
			}
			else
			{
				AgendyXMLFile obj = new AgendyXMLFile();
				return obj.SeznamAgend(appIdentifier, sId, typRozhrani);	
			}

		}

	}
}
