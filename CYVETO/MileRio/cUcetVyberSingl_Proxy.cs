/*
 * Forwards SaveSelectedUcet to cUcetVyberSingl. It goes through CallProcedure.Invoke when
 * AvTrace.OnlyOneProxy is set and to a new instance otherwise.
 */
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.MileRio
{
    [SecuritySupport("ano", false)]
	public class cUcetVyberSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region SaveSelectedUcet

		/// <summary>
		/// The signature matches the other Save-selected proxies, and the arguments keep their
		/// order in the Invoke array.
		/// </summary>
		public static void SaveSelectedUcet(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cUcetVyberSingl), "SaveSelectedUcet",  new object[]{sId,  tmpDataTable,  sestava,  ok}, null);
				return;
			}
			else
			{
			#endregion
				cUcetVyberSingl _obj = new cUcetVyberSingl();
				_obj.SaveSelectedUcet(sId, tmpDataTable, sestava, ok);
				return;
			}
		}

		#endregion SaveSelectedUcet
		#endregion
	}
}
