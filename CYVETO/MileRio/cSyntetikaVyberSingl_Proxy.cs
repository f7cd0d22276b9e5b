/*
 * Forwards SaveSelectedSynt with the same four arguments as the other selection proxies to
 * cSyntetikaVyberSingl. It uses CallProcedure.Invoke under AvTrace.OnlyOneProxy and a new instance
 * otherwise.
 */
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.MileRio
{
    [SecuritySupport("ano", false)]
	public class cSyntetikaVyberSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region SaveSelectedSynt

		/// <summary>
		/// Nothing is returned, so the caller sees the outcome only through exceptions or the
		/// target's own effects.
		/// </summary>
		public static void SaveSelectedSynt(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSyntetikaVyberSingl), "SaveSelectedSynt",  new object[]{sId,  tmpDataTable,  sestava,  ok}, null);
				return;
			}
			else
			{
			#endregion
				cSyntetikaVyberSingl _obj = new cSyntetikaVyberSingl();
				_obj.SaveSelectedSynt(sId, tmpDataTable, sestava, ok);
				return;
			}
		}

		#endregion SaveSelectedSynt
		#endregion
	}
}
