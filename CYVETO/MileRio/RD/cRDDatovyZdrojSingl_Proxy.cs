/*
 * Exposes the data source operations of cRDDatovyZdrojSingl as static methods. Each one reads
 * AvTrace.OnlyOneProxy on entry and either passes the target type, the method name and an object
 * array of arguments to CallProcedure.Invoke, or calls the method directly on a freshly created
 * cRDDatovyZdrojSingl. Results are cast back to each method's declared return type, and void
 * methods drop whatever the indirect route yields. The proxy keeps no state, so this class
 * requires no particular call order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CYVETO.MileRio.RD;

namespace CYVETO.MileRio.RD
{
	public class cRDDatovyZdrojSingl_Proxy
	{
		public static DataSet NactiDataZRDDatovyZdroj(cRDDatovyZdroj _zdroj)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (DataSet)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "NactiDataZRDDatovyZdroj", new object[] { _zdroj }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.NactiDataZRDDatovyZdroj(_zdroj);
			}
		}

		public static DBGuid GetAgendaId(string id, string session_id)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (DBGuid)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "GetAgendaId", new object[] { id, session_id }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.GetAgendaId(id, session_id);
			}
		}

		public static void InitializeDZColumns(cRDDatovyZdroj rDDatovyZdroj)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "InitializeDZColumns", new object[] { rDDatovyZdroj }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				rDDatovyZdrojSingl.InitializeDZColumns(rDDatovyZdroj);
			}
		}

		public static string SaveDatovyZdrojSDiagramem(cRDDatovyZdroj rDDatovyZdroj, string diagramXml, ProcObjectBusiness procObject)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (string)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "SaveDatovyZdrojSDiagramem", new object[] { rDDatovyZdroj, diagramXml, procObject }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.SaveDatovyZdrojSDiagramem(rDDatovyZdroj, diagramXml, procObject);
			}
		}

		public static DataSet TestProcObject(cRDDatovyZdroj rDDatovyZdroj, ProcObjectBusiness procObject)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (DataSet)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "TestProcObject", new object[] { rDDatovyZdroj, procObject }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.TestProcObject(rDDatovyZdroj, procObject);
			}
		}

		public static List<ZdrojWithIdBasedOnTable> GetZdrojsWithIdBasedOnTable(DBGuid sessionId, string noDescendantOfId)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (List<ZdrojWithIdBasedOnTable>)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "GetZdrojsWithIdBasedOnTable", new object[] { sessionId, noDescendantOfId }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.GetZdrojsWithIdBasedOnTable(sessionId, noDescendantOfId);
			}
		}

		public static Guid[] GetRDDatovyZdrojAncestors(DBGuid sessionId, string rDdatovyZdrojID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (Guid[])CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "GetRDDatovyZdrojAncestors", new object[] { sessionId, rDdatovyZdrojID }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.GetRDDatovyZdrojAncestors(sessionId, rDdatovyZdrojID);
			}
		}

		public static Guid[] GetInheritedRDDatovyZdrojs(DBGuid sessionId, string rDdatovyZdrojID)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (Guid[])CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "GetInheritedRDDatovyZdrojs", new object[] { sessionId, rDdatovyZdrojID }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.GetInheritedRDDatovyZdrojs(sessionId, rDdatovyZdrojID);
			}
		}
		//--------------------------------------------------------------------------
		public static string ExportRDDatovyZdrojs(DBGuid sessionId, Guid[] rdDatovyZdrojIDs)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (string)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "ExportRDDatovyZdrojs", new object[] { sessionId, rdDatovyZdrojIDs }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.ExportRDDatovyZdrojs(sessionId, rdDatovyZdrojIDs);
			}
		}
		//--------------------------------------------------------------------------
		public static RDProtocol ImportRDDatovyZdrojs(DBGuid sessionId, string data)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (RDProtocol)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "ImportRDDatovyZdrojs", new object[] { sessionId, data }, null);
			else
			{
				var rDDatovyZdrojSingl = new cRDDatovyZdrojSingl();
				return rDDatovyZdrojSingl.ImportRDDatovyZdrojs(sessionId, data);
			}
		}
	}
}
