/*
 * Forwards server information calls to cServerInfo, one static method per cServerInfo method of
 * the same name. Each checks AvTrace.OnlyOneProxy. If it is set, the method calls
 * CallProcedure.Invoke with typeof(cServerInfo), the name string and the arguments, using an empty
 * array when there are none, then casts the object it gets back. If it is not set, the method
 * builds a new cServerInfo and calls it directly. Most of these methods take no arguments, so
 * their only link to the target on the Invoke path is the name string, which must match exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class cServerInfo_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static DateTime GetNow()
		{	
			// The DateTime result is unboxed from the Invoke result, so a null there throws
			// NullReferenceException instead of giving a default date.
			if (AvTrace.OnlyOneProxy)
			{
				return (DateTime)CallProcedure.Invoke(typeof(cServerInfo), "GetNow", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetNow();	
			}

		}

		public static string GetServerPath()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetServerPath", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetServerPath();	
			}

		}

		public static string GetServerAppPathAdresarKterySeNemaze()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetServerAppPathAdresarKterySeNemaze", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetServerAppPathAdresarKterySeNemaze();	
			}

		}

		/// <summary>
		/// The result is cast to the fully qualified SessionConnectInfoCollection type, and any
		/// other runtime type throws InvalidCastException.
		/// </summary>
		public static CYVETO.MileRio.CYVETODataProviders.Utils.SessionConnectInfoCollection GetDbCollection()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (CYVETO.MileRio.CYVETODataProviders.Utils.SessionConnectInfoCollection)CallProcedure.Invoke(typeof(cServerInfo), "GetDbCollection", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetDbCollection();	
			}

		}

		/// <summary>
		/// The only argument is a DBGuid, sessionid. GetDefaultDbInfo below takes no arguments and
		/// returns a different NH_ type.
		/// </summary>
		public static NH_DBString_DBString_ServerDBName GetUserDbInfo(DBGuid sessionid)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (NH_DBString_DBString_ServerDBName)CallProcedure.Invoke(typeof(cServerInfo), "GetUserDbInfo", new object[] { sessionid }, null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetUserDbInfo(sessionid);	
			}

		}

		public static NH_String_String_String_ServerDBName GetDefaultDbInfo()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (NH_String_String_String_ServerDBName)CallProcedure.Invoke(typeof(cServerInfo), "GetDefaultDbInfo", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetDefaultDbInfo();	
			}

		}

		public static string GetMemoryAvailableRAMServer()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetMemoryAvailableRAMServer", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetMemoryAvailableRAMServer();	
			}

		}

		public static string GetMemoryGCGetTotalMemory()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetMemoryGCGetTotalMemory", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetMemoryGCGetTotalMemory();	
			}

		}

		/// <summary>
		/// compName is passed through unchanged. This method, GetMemorySQLUsedRAMStatic and
		/// GetProcessorTotalTimeStatic each take this one string and return a string.
		/// </summary>
		public static string GetMemoryRAMStatic(string compName)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetMemoryRAMStatic", new object[] { compName }, null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetMemoryRAMStatic(compName);	
			}

		}

		public static string GetCPUStatic()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetCPUStatic", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetCPUStatic();	
			}

		}

		public static string GetMemorySQLUsedRAMStatic(string compName)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetMemorySQLUsedRAMStatic", new object[] { compName }, null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetMemorySQLUsedRAMStatic(compName);	
			}

		}

		public static string GetProcessorTotalTimeStatic(string compName)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cServerInfo), "GetProcessorTotalTimeStatic", new object[] { compName }, null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetProcessorTotalTimeStatic(compName);	
			}

		}

		public static System.Data.DataTable GetSystemInfoServer()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cServerInfo), "GetSystemInfoServer", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetSystemInfoServer();	
			}

		}

		/// <summary>
		/// Differs from GetSystemInfoServer only in taking a session id, which becomes the single
		/// array element.
		/// </summary>
		public static System.Data.DataTable GetSystemInfoSQLServer(DBGuid sId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(cServerInfo), "GetSystemInfoSQLServer", new object[] { sId }, null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetSystemInfoSQLServer(sId);	
			}

		}

		/// <summary>
		/// index is boxed as an int. The proxy does no range check of its own, even though
		/// GetAvPerformanceCounterLength sits alongside it.
		/// </summary>
		public static AvPerformanceCounter GetAvPerformanceCounter(int index)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (AvPerformanceCounter)CallProcedure.Invoke(typeof(cServerInfo), "GetAvPerformanceCounter", new object[] { index }, null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetAvPerformanceCounter(index);	
			}

		}

		/// <summary>
		/// The int result is unboxed, so the Invoke path must return a boxed int. A boxed long or a
		/// null would throw.
		/// </summary>
		public static int GetAvPerformanceCounterLength()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (int)CallProcedure.Invoke(typeof(cServerInfo), "GetAvPerformanceCounterLength", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetAvPerformanceCounterLength();	
			}

		}

		/// <summary>
		/// Returns the KumulativniServerInfo from whichever branch runs, without inspecting it or
		/// copying it here.
		/// </summary>
		public static KumulativniServerInfo VratServerInfo()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (KumulativniServerInfo)CallProcedure.Invoke(typeof(cServerInfo), "VratServerInfo", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.VratServerInfo();	
			}

		}

		/// <summary>
		/// The cast is to List&lt;StressTestSinglMethodTreeItem&gt; exactly, so a list with any
		/// other element type fails the cast.
		/// </summary>
		public static List<StressTestSinglMethodTreeItem> GetStressTestSinglMethodsTree()
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (List<StressTestSinglMethodTreeItem>)CallProcedure.Invoke(typeof(cServerInfo), "GetStressTestSinglMethodsTree", new object[0], null);
			}
			else
			{
				cServerInfo obj = new cServerInfo();
				return obj.GetStressTestSinglMethodsTree();	
			}

		}

	}
}
