/*
 * Forwards a set of calls to UserFunctionSingl, one static method per target method of the same
 * name. Every method branches on AvTrace.OnlyOneProxy. When it is set, the method calls
 * CallProcedure.Invoke with typeof(UserFunctionSingl), the method name as a string, the arguments
 * in parameter order and, for generic methods, an array holding typeof(T). Otherwise it creates a
 * new UserFunctionSingl and calls the method itself. The two branches must be changed together
 * whenever a target signature changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class UserFunctionSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static Dictionary<string, byte[]> GetMissingAssemblies(string _oneAssemblyName)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (Dictionary<string, byte[]>)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetMissingAssemblies", new object[] { _oneAssemblyName }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetMissingAssemblies(_oneAssemblyName);	
			}

		}

		/// <summary>
		/// columnDeleted_id defaults to "id" at the caller. That value is placed in the array
		/// explicitly, so the Invoke path always receives all four arguments even when the caller
		/// omits the last one.
		/// </summary>
		public static bool SaveG2G<T>(DBGuid sId, System.Data.DataTable inserted, System.Data.DataTable deleted, string columnDeleted_id = "id") where T : SmallBaseObject
		{
			if (AvTrace.OnlyOneProxy)
			{
				// T does not travel in the argument array but as typeof(T) in the last Invoke
				// parameter, which is null for the non-generic methods here. Casting to bool
				// unboxes the result, so a null result would throw NullReferenceException rather
				// than return false.
				return (bool)CallProcedure.Invoke(typeof(UserFunctionSingl), "SaveG2G", new object[] { sId, inserted, deleted, columnDeleted_id }, new Type[] { typeof(T) });
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.SaveG2G<T>(sId, inserted, deleted, columnDeleted_id);	
			}

		}

		public static void SaveBusObjects(System.Collections.Generic.IEnumerable<SmallBaseObject> listBusObjects)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(UserFunctionSingl), "SaveBusObjects", new object[] { listBusObjects }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				obj.SaveBusObjects(listBusObjects);	
			}

		}

		public static void DeleteBusObjects(System.Collections.Generic.IEnumerable<SmallBaseObject> listBusObjects)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(UserFunctionSingl), "DeleteBusObjects", new object[] { listBusObjects }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				obj.DeleteBusObjects(listBusObjects);	
			}

		}

		/// <summary>
		/// aparams and where default to null and are still sent as null array elements. This keeps
		/// the array at three entries to match the three parameters of the direct call.
		/// </summary>
		public static List<T> GetAllParentObjects<T>(T busObject, CYVETODataCommunication.CYVETODataProviderParameters aparams = null, string where = null) where T : SmallBaseObject, ITreeParent
		{
			if (AvTrace.OnlyOneProxy)
			{
				return (List<T>)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetAllParentObjects", new object[] { busObject, aparams, where }, new Type[] { typeof(T) });
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetAllParentObjects<T>(busObject, aparams, where);	
			}

		}

		public static List<T> GetTreeBranches<T>(DBGuid sId, string[] parentIds, CYVETODataCommunication.CYVETODataProviderParameters aparams = null, string where = null) where T : SmallBaseObject, ITreeParent
		{
			if (AvTrace.OnlyOneProxy)
			{
				// parentIds is a single array element holding the whole string array, so an empty
				// or null parentIds reaches the target unchanged.
				return (List<T>)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetTreeBranches", new object[] { sId, parentIds, aparams, where }, new Type[] { typeof(T) });
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetTreeBranches<T>(sId, parentIds, aparams, where);	
			}

		}

		/// <summary>
		/// With every default taken, the array is { sessionId, columnJoinIds, idColumnForJoin,
		/// null, null, false }.
		/// </summary>
		public static List<T> GetListUseTempTable<T>(DBGuid sessionId, string[] columnJoinIds, string idColumnForJoin, CYVETODataCommunication.CYVETODataProviderParameters _params = null, string _where = null, bool useTempTable = false) where T : SmallBaseObject
		{
			if (AvTrace.OnlyOneProxy)
			{
				return (List<T>)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetListUseTempTable", new object[] { sessionId, columnJoinIds, idColumnForJoin, _params, _where, useTempTable }, new Type[] { typeof(T) });
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetListUseTempTable<T>(sessionId, columnJoinIds, idColumnForJoin, _params, _where, useTempTable);	
			}

		}

		/// <summary>
		/// Takes the same arguments as GetListUseTempTable, with sqlObjectName added second. It is
		/// not generic, so the result is cast to DataTable and the type-argument array is null.
		/// </summary>
		public static System.Data.DataTable GetDataTableUseTempTable(DBGuid sessionId, string sqlObjectName, string[] columnJoinIds, string idColumnForJoin, CYVETODataCommunication.CYVETODataProviderParameters _params = null, string _where = null, bool useTempTable = false)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetDataTableUseTempTable", new object[] { sessionId, sqlObjectName, columnJoinIds, idColumnForJoin, _params, _where, useTempTable }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetDataTableUseTempTable(sessionId, sqlObjectName, columnJoinIds, idColumnForJoin, _params, _where, useTempTable);	
			}

		}

		public static string GetConnectionPort()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				// A parameterless target gets an empty object array rather than null as its
				// arguments.
				return (string)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetConnectionPort", new object[0], null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetConnectionPort();	
			}

		}

		/// <summary>
		/// modul defaults to an empty string, not null, and both branches pass that empty string
		/// on.
		/// </summary>
		public static System.Collections.Hashtable LoadParameters(System.Collections.Hashtable parametrs, DBGuid Session_ID, string modul = "")
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Collections.Hashtable)CallProcedure.Invoke(typeof(UserFunctionSingl), "LoadParameters", new object[] { parametrs, Session_ID, modul }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.LoadParameters(parametrs, Session_ID, modul);	
			}

		}

		/// <summary>
		/// Takes the same three arguments as LoadParameters in the same order but returns nothing,
		/// so whatever Invoke returns is discarded.
		/// </summary>
		public static void SaveParameters(System.Collections.Hashtable parametrs, DBGuid Session_ID, string modul = "")
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(UserFunctionSingl), "SaveParameters", new object[] { parametrs, Session_ID, modul }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				obj.SaveParameters(parametrs, Session_ID, modul);	
			}

		}

		public static int GetYearFromUcetniRok(DBGuid _cUcetniRok_id, DBGuid _Session_ID)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				// The cast to int unboxes the Invoke result, which therefore must be a boxed int.
				// A boxed long throws InvalidCastException, and null throws
				// NullReferenceException.
				return (int)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetYearFromUcetniRok", new object[] { _cUcetniRok_id, _Session_ID }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetYearFromUcetniRok(_cUcetniRok_id, _Session_ID);	
			}

		}

		/// <summary>
		/// Here where comes before aparams, the reverse of the tree and temp-table methods above.
		/// The array must keep this order, because swapping the two would still compile.
		/// </summary>
		public static string GetIdFromTable(DBGuid sessionId, string sqlObjectName, string where, CYVETODataCommunication.CYVETODataProviderParameters aparams)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetIdFromTable", new object[] { sessionId, sqlObjectName, where, aparams }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetIdFromTable(sessionId, sqlObjectName, where, aparams);	
			}

		}

		public static void OdeberSkupinyARole(DBGuid sessionId, string cUzivatel_id)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(UserFunctionSingl), "OdeberSkupinyARole", new object[] { sessionId, cUzivatel_id }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				obj.OdeberSkupinyARole(sessionId, cUzivatel_id);	
			}

		}

		public static IDefiniceOrganizace GetDefiniceOrganizace(DBGuid sessionId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (IDefiniceOrganizace)CallProcedure.Invoke(typeof(UserFunctionSingl), "GetDefiniceOrganizace", new object[] { sessionId }, null);
			}
			else
			{
				UserFunctionSingl obj = new UserFunctionSingl();
				return obj.GetDefiniceOrganizace(sessionId);	
			}

		}

	}
}
