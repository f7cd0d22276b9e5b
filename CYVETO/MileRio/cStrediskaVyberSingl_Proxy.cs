/*
 * Single static call that forwards a session id, a DataTable, a sestava string and a bool to
 * cStrediskaVyberSingl.SaveSelectedStred. It goes through CallProcedure.Invoke when
 * AvTrace.OnlyOneProxy is set, or through a new instance otherwise.
 */
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.MileRio
{
    [SecuritySupport("ano", false)]
	public class cStrediskaVyberSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region SaveSelectedStred

		/// <summary>
		/// The four values keep their declared order in the Invoke array, and the DataTable goes in
		/// as one element.
		/// </summary>
		public static void SaveSelectedStred(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cStrediskaVyberSingl), "SaveSelectedStred",  new object[]{sId,  tmpDataTable,  sestava,  ok}, null);
				return;
			}
			else
			{
			#endregion
				cStrediskaVyberSingl _obj = new cStrediskaVyberSingl();
				_obj.SaveSelectedStred(sId, tmpDataTable, sestava, ok);
				return;
			}
		}

		#endregion SaveSelectedStred
		#endregion
	}
}
