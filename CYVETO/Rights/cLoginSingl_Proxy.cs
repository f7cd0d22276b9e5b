/*
 * Forwards certificate login to cLoginSingl, via CallProcedure.Invoke when AvTrace.OnlyOneProxy is
 * set or via a new instance otherwise, and returns the resulting DBGuid.
 */
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using CYVETO.MileRio;
using CYVETO.Rights;
using CYVETO.CYVETONineRays.Security;
using CYVETO.Sys;

namespace CYVETO.Rights
{
	public class cLoginSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region ZalogujUzivatelePresCertifikat

		/// <summary>
		/// login defaults to null, and that null is placed in the argument array as the second
		/// element. The DBGuid is cast from the object Invoke returns.
		/// </summary>
		public static DBGuid ZalogujUzivatelePresCertifikat(X509Certificate2 _cert, cLogin login = null)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DBGuid) CallProcedure.Invoke(typeof(cLoginSingl), "ZalogujUzivatelePresCertifikat",  new object[]{_cert,  login}, null);
			}
			else
			{
			#endregion
				cLoginSingl _obj = new cLoginSingl();
				return _obj.ZalogujUzivatelePresCertifikat(_cert, login);
			}
		}

		#endregion ZalogujUzivatelePresCertifikat
		#endregion
	}
}
