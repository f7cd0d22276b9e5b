using System.Collections.Generic;
using CYVETO.MileRio.Security;
using CYVETO.MileRio;

namespace CYVETO.MileRio.Security
{
	/// <summary>
	/// Static gateway for cAccessLog. Every method is keyed only by sessionId.
	/// </summary>
	public class cAccessLog_Proxy
	{
		/// <summary>
		/// Ziska informaci o tom, zda se ma provadet logovani, ci nikoliv.
		/// </summary>
		/// <returns>Pokud existuje s tokovym ID String, vraci true, jinak false</returns>
		public static bool Logging(DBGuid sessionId)
		{
			// bool is a value type, so a null result from Invoke makes this cast throw.
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (bool)CallProcedure.Invoke(typeof(cAccessLog), "Logging", new object[] { sessionId }, null);
			else
			{
				var proxy = new cAccessLog();
				return proxy.Logging(sessionId);
			}
		}

		/**
		* Ziskani zalogovanych hodnot z databaze
		* Pro debug obchodni logiky
		* 
		* @param sessionid ID sezeni uzivatele
		* 
		* @return List<string> vraci seznam hodnot zalogovanych v databazi
		*
		*/
		public static List<string> GetLog(DBGuid sessionId)
		{
			// The list returned by the target is passed through as is.
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (List<string>)CallProcedure.Invoke(typeof(cAccessLog), "GetLog", new object[] { sessionId }, null);
			else
			{
				var proxy = new cAccessLog();
				return proxy.GetLog(sessionId);
			}
		}

		/**
		* Smazani zalogovanych hodnot v databazi
		*
		* @param sessionid ID sezeni uzivatele
		*/
		public static void ClearLog(DBGuid sessionId)
		{
			// The same per-call instance rule applies. Logging state lives in the target, not in
			// this gateway.
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				CallProcedure.Invoke(typeof(cAccessLog), "ClearLog", new object[] { sessionId }, null);
			else
			{
				var proxy = new cAccessLog();
				proxy.ClearLog(sessionId);
			}
		}

		/**
		* Zahajeni logovani. V logu v databazi jsou pak zalogovany informace z db.
		*
		* @param sessionid ID sezeni uzivatele
		*/
		public static void StartLogging(DBGuid sessionId)
		{
			// With OnlyOneProxy off, each call creates its own cAccessLog. Start and stop work on
			// separate instances, so any state they share must live outside the instance.
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				CallProcedure.Invoke(typeof(cAccessLog), "StartLogging", new object[] { sessionId }, null);
			else
			{
				var proxy = new cAccessLog();
				proxy.StartLogging(sessionId);
			}
		}

		/**
		* Ukonceni logovani. V logu v databazi jsou pak zalogovany informace z db.
		*
		* @param sessionid ID sezeni uzivatele
		*/
		public static void StopLogging(DBGuid sessionId)
		{
			// The method name string must match cAccessLog.StopLogging exactly.
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cAccessLog), "StopLogging", new object[] { sessionId }, null);
			else
			{
				var proxy = new cAccessLog();
				proxy.StopLogging(sessionId);
			}
		}
	}
}
