/*
 * Forwards calls about user sessions and their transactions to cActiveUsersSingl. Each method
 * branches on AvTrace.OnlyOneProxy. When it is set, the method sends its name and an argument
 * array in parameter order to CallProcedure.Invoke; otherwise it calls a new cActiveUsersSingl.
 * Session identifiers arrive as string, DBGuid or Guid, and each method passes whichever form its
 * own signature declares.
 */
using System;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class cActiveUsersSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static void NewUser(string sessionid, string login, string userid, string zamestnanec, string stredisko, string nazevStrediska, string domain, string computer, string username, string appIdentifier)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cActiveUsersSingl), "NewUser", new object[] { sessionid, login, userid, zamestnanec, stredisko, nazevStrediska, domain, computer, username, appIdentifier }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				obj.NewUser(sessionid, login, userid, zamestnanec, stredisko, nazevStrediska, domain, computer, username, appIdentifier);	
			}

		}

		public static void DeleteUser(DBGuid sessionId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cActiveUsersSingl), "DeleteUser", new object[] { sessionId }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				obj.DeleteUser(sessionId);	
			}

		}

		public static void AkcePriDeleteKillUser(DBGuid sessionId, bool nasilne)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cActiveUsersSingl), "AkcePriDeleteKillUser", new object[] { sessionId, nasilne }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				obj.AkcePriDeleteKillUser(sessionId, nasilne);	
			}

		}

		/// <summary>
		/// Unlike DeleteUser, this method and RollbackniNasilneTransakci take the session as a
		/// string rather than a DBGuid.
		/// </summary>
		public static void KillUser(string sessionid)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cActiveUsersSingl), "KillUser", new object[] { sessionid }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				obj.KillUser(sessionid);	
			}

		}

		/// <summary>
		/// The three optional arguments are nullable structs, and any left at null box to null
		/// references in the array. The DateTime result is unboxed, so a null result from Invoke
		/// would throw NullReferenceException.
		/// </summary>
		public static DateTime UpdateUser(Guid sessionId, DBGuid? cUzivatel_id = null, DBGuid? cZamestnanec_id = null, DBString? userName = null)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (DateTime)CallProcedure.Invoke(typeof(cActiveUsersSingl), "UpdateUser", new object[] { sessionId, cUzivatel_id, cZamestnanec_id, userName }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				return obj.UpdateUser(sessionId, cUzivatel_id, cZamestnanec_id, userName);	
			}

		}

		public static System.Data.DataTable GetDataTable()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				// A parameterless method passes new object[0] as its argument array, not null.
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cActiveUsersSingl), "GetDataTable", new object[0], null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				return obj.GetDataTable();	
			}

		}

		/// <summary>
		/// This overload shares the name "GetDataTable" with the parameterless one above. On the
		/// Invoke path, only the one-element array versus new object[0] separates them.
		/// </summary>
		public static System.Data.DataTable GetDataTable(string sessionid)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cActiveUsersSingl), "GetDataTable", new object[] { sessionid }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				return obj.GetDataTable(sessionid);	
			}

		}

		public static System.Data.DataTable GetUtranInfoTableSchema()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cActiveUsersSingl), "GetUtranInfoTableSchema", new object[0], null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				return obj.GetUtranInfoTableSchema();	
			}

		}

		public static System.Data.DataTable GetUserTransactions(DBGuid sessionId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cActiveUsersSingl), "GetUserTransactions", new object[] { sessionId }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				return obj.GetUserTransactions(sessionId);	
			}

		}

		/// <summary>
		/// maxTran is boxed as a bool after sessionId, matching the order of the direct call.
		/// </summary>
		public static System.Data.DataTable GetUserTransactionsInfo(DBGuid sessionId, bool maxTran)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cActiveUsersSingl), "GetUserTransactionsInfo", new object[] { sessionId, maxTran }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				return obj.GetUserTransactionsInfo(sessionId, maxTran);	
			}

		}

		public static void RollbackniNasilneTransakci(string sessionId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cActiveUsersSingl), "RollbackniNasilneTransakci", new object[] { sessionId }, null);
			}
			else
			{
				cActiveUsersSingl obj = new cActiveUsersSingl();
				obj.RollbackniNasilneTransakci(sessionId);	
			}

		}

	}
}
