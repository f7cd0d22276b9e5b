/*
 * Forwards three record operations to cServerSoubehSingl. Each one goes by name through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, or to a freshly created instance
 * otherwise. PridejZaznam returns a string, OdeberZaznam takes a string uid, and SeznamSoubehu
 * returns a DataTable for an objektID.
 */
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.MileRio
{
    [SecuritySupport("ano", false)]
	public class cServerSoubehSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region PridejZaznam

		/// <summary>
		/// objektID and loginName are both strings, so their order in the array and in the direct
		/// call must match the target; a swap compiles.
		/// </summary>
		public static string PridejZaznam(string objektID, string loginName)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (string) CallProcedure.Invoke(typeof(cServerSoubehSingl), "PridejZaznam",  new object[]{objektID,  loginName}, null);
			}
			else
			{
			#endregion
				cServerSoubehSingl _obj = new cServerSoubehSingl();
				return _obj.PridejZaznam(objektID, loginName);
			}
		}

		#endregion PridejZaznam

		#region OdeberZaznam

		public static void OdeberZaznam(string uid)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cServerSoubehSingl), "OdeberZaznam",  new object[]{uid}, null);
				return;
			}
			else
			{
			#endregion
				cServerSoubehSingl _obj = new cServerSoubehSingl();
				_obj.OdeberZaznam(uid);
				return;
			}
		}

		#endregion OdeberZaznam

		#region SeznamSoubehu

		/// <summary>
		/// The DataTable cast is a reference cast, so a null result from Invoke reaches the caller
		/// as null.
		/// </summary>
		public static DataTable SeznamSoubehu(string objektID)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DataTable) CallProcedure.Invoke(typeof(cServerSoubehSingl), "SeznamSoubehu",  new object[]{objektID}, null);
			}
			else
			{
			#endregion
				cServerSoubehSingl _obj = new cServerSoubehSingl();
				return _obj.SeznamSoubehu(objektID);
			}
		}

		#endregion SeznamSoubehu
		#endregion
	}
}
