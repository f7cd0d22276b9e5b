/*
 * Forwards test routines to cTestProcesoruSingl. Three of them return a string and
 * TestSpojeniDoDatabaze returns a DataTable. With AvTrace.OnlyOneProxy set, the call goes by name
 * through CallProcedure.Invoke and the result is cast back. Otherwise a new cTestProcesoruSingl
 * runs the method directly.
 */
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.Servis
{
	public class cTestProcesoruSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region provedNarocnouAkci

		/// <summary>
		/// The int count is boxed into the argument array on the Invoke path and passed as is on
		/// the direct path.
		/// </summary>
		public static string provedNarocnouAkci(int pocetOpakovaniSQL)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (string) CallProcedure.Invoke(typeof(cTestProcesoruSingl), "provedNarocnouAkci",  new object[]{pocetOpakovaniSQL}, null);
			}
			else
			{
			#endregion
				cTestProcesoruSingl _obj = new cTestProcesoruSingl();
				return _obj.provedNarocnouAkci(pocetOpakovaniSQL);
			}
		}

		#endregion provedNarocnouAkci

		#region provedCyvetoFibonacci

		/// <summary>
		/// Takes no input, so an empty array is sent on the Invoke path.
		/// </summary>
		public static string provedCyvetoFibonacci()
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (string) CallProcedure.Invoke(typeof(cTestProcesoruSingl), "provedCyvetoFibonacci",  new object[]{}, null);
			}
			else
			{
			#endregion
				cTestProcesoruSingl _obj = new cTestProcesoruSingl();
				return _obj.provedCyvetoFibonacci();
			}
		}

		#endregion provedCyvetoFibonacci

		#region provedCyvetoPrimes

		/// <summary>
		/// Same shape as provedCyvetoFibonacci: there are no arguments and the string result is
		/// cast from object.
		/// </summary>
		public static string provedCyvetoPrimes()
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (string) CallProcedure.Invoke(typeof(cTestProcesoruSingl), "provedCyvetoPrimes",  new object[]{}, null);
			}
			else
			{
			#endregion
				cTestProcesoruSingl _obj = new cTestProcesoruSingl();
				return _obj.provedCyvetoPrimes();
			}
		}

		#endregion provedCyvetoPrimes

		#region TestSpojeniDoDatabaze

		/// <summary>
		/// pocetOpakovaniSQL and pocetOpakovaniSS are both int. Swapping them compiles in either
		/// branch but exchanges the two counts in the target.
		/// </summary>
		public static DataTable TestSpojeniDoDatabaze(DBGuid sId, int pocetOpakovaniSQL, int pocetOpakovaniSS)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DataTable) CallProcedure.Invoke(typeof(cTestProcesoruSingl), "TestSpojeniDoDatabaze",  new object[]{sId,  pocetOpakovaniSQL,  pocetOpakovaniSS}, null);
			}
			else
			{
			#endregion
				cTestProcesoruSingl _obj = new cTestProcesoruSingl();
				return _obj.TestSpojeniDoDatabaze(sId, pocetOpakovaniSQL, pocetOpakovaniSS);
			}
		}

		#endregion TestSpojeniDoDatabaze
		#endregion
	}
}
