/*
 * Passes a byte array to cPingPongSingl.AJedem and returns the byte array it gives back. The call
 * goes through CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, or through a new instance
 * otherwise.
 */
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.Servis
{
	public class cPingPongSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region AJedem

		public static byte[] AJedem(byte[] prenasenePoleBytu)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (byte[]) CallProcedure.Invoke(typeof(cPingPongSingl), "AJedem",  new object[]{prenasenePoleBytu}, null);
			}
			else
			{
			#endregion
				cPingPongSingl _obj = new cPingPongSingl();
				return _obj.AJedem(prenasenePoleBytu);
			}
		}

		#endregion AJedem
		#endregion
	}
}
