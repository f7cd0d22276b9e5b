/*
 * Forwards one save call, carrying a DataTable, a string and a bool, to cUcelVyberSingl. It uses
 * CallProcedure.Invoke by name when AvTrace.OnlyOneProxy is set and a new instance otherwise.
 */
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class cUcelVyberSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static void SaveSelectedUcel(DBGuid sId, System.Data.DataTable tmpDataTable, string sestava, bool ok)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cUcelVyberSingl), "SaveSelectedUcel", new object[] { sId, tmpDataTable, sestava, ok }, null);
			}
			else
			{
				cUcelVyberSingl obj = new cUcelVyberSingl();
				obj.SaveSelectedUcel(sId, tmpDataTable, sestava, ok);	
			}

		}

	}
}
