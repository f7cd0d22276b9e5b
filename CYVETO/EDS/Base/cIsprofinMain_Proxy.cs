/*
 * Static wrappers for eight cIsprofinMain methods that return years, default Guids and existence
 * checks for a session. Each wrapper either calls CallProcedure.Invoke with the type, the method
 * name as a string and the arguments boxed in order, or makes a new cIsprofinMain and calls it
 * directly. The branch depends on AvTrace.OnlyOneProxy.
 */
#pragma warning disable 1591

namespace CYVETO.EDS.Base
{

	/// <summary>
	/// cIsprofinMain_Proxy
	/// </summary>
	public class cIsprofinMain_Proxy
	{
		public static int vratRok(CYVETO.MileRio.DBGuid sID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				// The boxed result is unboxed to int, so Invoke must return an int, not null or
				// another numeric type.
				return (int)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"vratRok",
					new object[]{sID});
			}
			else
			{
				// A new instance is created on every call, so nothing is kept between calls.
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.vratRok(sID);
			}
		}
		public static int vratRokLimitky(CYVETO.MileRio.DBGuid sID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (int)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"vratRokLimitky",
					new object[]{sID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.vratRokLimitky(sID);
			}
		}
		/// <summary>
		/// Unboxing to System.Guid requires the invoked method to return a Guid.
		/// </summary>
		public static System.Guid vratDefaultStat(CYVETO.MileRio.DBGuid sID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (System.Guid)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"vratDefaultStat",
					new object[]{sID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.vratDefaultStat(sID);
			}
		}
		public static System.Guid vratDefaultMena(CYVETO.MileRio.DBGuid sID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (System.Guid)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"vratDefaultMena",
					new object[]{sID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.vratDefaultMena(sID);
			}
		}
		/// <summary>
		/// The argument array order, session first and then the action id, must match the target
		/// method's parameters.
		/// </summary>
		public static bool ExistujeBilance(CYVETO.MileRio.DBGuid sessionId, string is_Akce_ID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (bool)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"ExistujeBilance",
					new object[]{sessionId, is_Akce_ID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.ExistujeBilance(sessionId, is_Akce_ID);
			}
		}
		public static bool ExistujeRozpocet(CYVETO.MileRio.DBGuid sessionId, string is_Akce_ID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (bool)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"ExistujeRozpocet",
					new object[]{sessionId, is_Akce_ID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.ExistujeRozpocet(sessionId, is_Akce_ID);
			}
		}
		public static bool ExistujePrgBilance(CYVETO.MileRio.DBGuid sessionId, string is_Akce_ID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (bool)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"ExistujePrgBilance",
					new object[]{sessionId, is_Akce_ID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.ExistujePrgBilance(sessionId, is_Akce_ID);
			}
		}
		/// <summary>
		/// The name string "ExistujePrgRozpocet" must match the method name exactly, since the
		/// Invoke path finds the method by that name and not by a compiled reference.
		/// </summary>
		public static bool ExistujePrgRozpocet(CYVETO.MileRio.DBGuid sessionId, string is_Akce_ID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (bool)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cIsprofinMain), 
					"ExistujePrgRozpocet",
					new object[]{sessionId, is_Akce_ID});
			}
			else
			{
				CYVETO.EDS.Base.cIsprofinMain _CISP_main = new cIsprofinMain();
				return _CISP_main.ExistujePrgRozpocet(sessionId, is_Akce_ID);
			}
		}
	}

}
