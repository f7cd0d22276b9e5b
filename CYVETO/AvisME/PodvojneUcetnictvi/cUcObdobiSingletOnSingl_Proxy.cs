/*
 * Static entry points for reading and refreshing the accounting period. Each method checks
 * AvTrace.OnlyOneProxy. When it is set, the call goes to CallProcedure.Invoke with
 * cUcObdobiSingletOnSingl as the target type, the method name as a string and the arguments in
 * declaration order. Otherwise a new cUcObdobiSingletOnSingl is created and the same method is
 * called on it directly. The proxy keeps no fields, so no state carries over from one call to the
 * next.
 */
using System;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Rights;

namespace CYVETO.AvisME.PodvojneUcetnictvi
{
	/// <summary>
	/// Vrací aktuální účetní období které se vztahuje na "dnešní" datum (ke dni: TodayShort)
	/// </summary>
	public class cUcObdobiSingletOnSingl_Proxy  
	{
		#region --- STATIC METHODS ---
		#region GetObdobi

		public static string GetObdobi(DBGuid cUcetniRok_id, DBGuid sId)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				// The object from Invoke is cast straight to string, so a non-string result would
				// throw InvalidCastException here.
				return (string) CallProcedure.Invoke(typeof(cUcObdobiSingletOnSingl), "GetObdobi",  new object[]{cUcetniRok_id, sId}, null);
			}
			else
			{
			#endregion
				cUcObdobiSingletOnSingl _obj = new cUcObdobiSingletOnSingl();
				return _obj.GetObdobi(cUcetniRok_id, sId );
			}
		}

		#endregion GetObdobi

		#region GetObdobi

		/// <summary>
		/// Both GetObdobi overloads pass the same name string to Invoke. Only the three-element
		/// argument array, with casServeru last, separates this call from the two-argument one.
		/// </summary>
		public static NH_String_DateTime GetObdobi(DBGuid cUcetniRok_id, DBGuid sId, DateTime casServeru)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (NH_String_DateTime) CallProcedure.Invoke(typeof(cUcObdobiSingletOnSingl), "GetObdobi",  new object[]{cUcetniRok_id, sId, casServeru}, null);
			}
			else
			{
			#endregion
				cUcObdobiSingletOnSingl _obj = new cUcObdobiSingletOnSingl();
				return _obj.GetObdobi(cUcetniRok_id, sId, casServeru);
			}
		}

		#endregion GetObdobi

		#region RefreshObdobi

		/// <summary>
		/// RefreshObdobi takes no arguments, so the Invoke path sends an empty array rather than
		/// null.
		/// </summary>
		public static void RefreshObdobi()
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cUcObdobiSingletOnSingl), "RefreshObdobi",  new object[]{}, null);
				return;
			}
			else
			{
			#endregion
				cUcObdobiSingletOnSingl _obj = new cUcObdobiSingletOnSingl();
				_obj.RefreshObdobi();
				return;
			}
		}

		#endregion RefreshObdobi
		#endregion Static Methods
	}
}
