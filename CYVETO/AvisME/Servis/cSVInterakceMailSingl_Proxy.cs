/*
 * Static front for the mail-interaction routines of cSVInterakceMailSingl. When
 * AvTrace.OnlyOneProxy is set, each method forwards its arguments by name and position through
 * CallProcedure.Invoke. Otherwise it runs on a new cSVInterakceMailSingl instance. All three
 * methods return void, so the caller learns of outcomes only through exceptions or the target's
 * effects.
 */
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.CYVETONineRays.Security;
using CYVETO.Sys;

namespace CYVETO.AvisME.Servis
{
	public class cSVInterakceMailSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region SpustInterakceMailScheduler

		/// <summary>
		/// Unlike SpustInterakceMail, this takes no session id and sends an empty argument array.
		/// </summary>
		public static void SpustInterakceMailScheduler()
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSVInterakceMailSingl), "SpustInterakceMailScheduler",  new object[]{}, null);
				return;
			}
			else
			{
			#endregion
				cSVInterakceMailSingl _obj = new cSVInterakceMailSingl();
				_obj.SpustInterakceMailScheduler();
				return;
			}
		}

		#endregion SpustInterakceMailScheduler

		#region SpustInterakceMail

		public static void SpustInterakceMail(DBGuid sId)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSVInterakceMailSingl), "SpustInterakceMail",  new object[]{sId}, null);
				return;
			}
			else
			{
			#endregion
				cSVInterakceMailSingl _obj = new cSVInterakceMailSingl();
				_obj.SpustInterakceMail(sId);
				return;
			}
		}

		#endregion SpustInterakceMail

		#region SetParametryInterakceMailZpracovane

		/// <summary>
		/// typyAkce is one element of the argument array, not spread into it, so the target
		/// receives exactly four arguments. The key and value strings must keep their order, since
		/// swapping them would still compile.
		/// </summary>
		public static void SetParametryInterakceMailZpracovane(DBGuid sId, string cParametrInterakceKey, string cParametrInterakceValue, string[] typyAkce)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cSVInterakceMailSingl), "SetParametryInterakceMailZpracovane",  new object[]{sId,  cParametrInterakceKey,  cParametrInterakceValue,  typyAkce}, null);
				return;
			}
			else
			{
			#endregion
				cSVInterakceMailSingl _obj = new cSVInterakceMailSingl();
				_obj.SetParametryInterakceMailZpracovane(sId, cParametrInterakceKey, cParametrInterakceValue, typyAkce);
				return;
			}
		}

		#endregion SetParametryInterakceMailZpracovane
		#endregion
	}
}
