/*
 * Routes report definition work, such as copying and loading report designs and importing,
 * exporting and producing reports, to cRDReportDefinitionSingl. Each method checks
 * AvTrace.OnlyOneProxy. If the flag is set, CallProcedure.Invoke receives the target type, the
 * method name and the arguments as an object array, and its result is cast back. If it is not set,
 * a new cRDReportDefinitionSingl serves that single call.
 */
using System;
using CYVETO.MileRio.RDReports;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RD;

namespace CYVETO.MileRio.RDReports
{
	public class cRDReportDefinitionSingl_Proxy
	{
        public static IReportDesign CopyReportDesign(IReportDesign source, IReportDesign destination)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (IReportDesign)CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "CopyReportDesign", new object[] { source, destination }, null);
            else
            {
                var rDReportDefinitionSingl = new cRDReportDefinitionSingl();
                return rDReportDefinitionSingl.CopyReportDesign(source, destination);
            }
        }

        public static void CopyReportDesignAndSave(IReportDesign source, cRDReportDefinition destination)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "CopyReportDesignAndSave", new object[] { source, destination }, null);
            else
            {
                var rDReportDefinitionSingl = new cRDReportDefinitionSingl();
                rDReportDefinitionSingl.CopyReportDesignAndSave(source, destination);
            }
        }

        public static IReportDesign NactiReportDesignZDb(RDReportDefinitionDBObjects source, IReportDesign destination)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (IReportDesign)CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "NactiReportDesignZDb", new object[] { source, destination }, null);
            else
            {
                var rDReportDefinitionSingl = new cRDReportDefinitionSingl();
                return rDReportDefinitionSingl.NactiReportDesignZDb(source, destination);
            }
        }
        //--------------------------------------------------------------------------
        public static string ExportReport(DBGuid sessionId, Guid[] cRDReportDefinitionIDs)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "ExportReport", new object[] { sessionId, cRDReportDefinitionIDs }, null);
            else
            {
                var rDReportDefinitionSingl = new cRDReportDefinitionSingl();
                return rDReportDefinitionSingl.ExportReport(sessionId, cRDReportDefinitionIDs);
            }
        }
        //--------------------------------------------------------------------------
        public static RDProtocol ImportReport(DBGuid sessionId, string data)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (RDProtocol)CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "ImportReport", new object[] { sessionId, data }, null);
            else
            {
                var rDReportDefinitionSingl = new cRDReportDefinitionSingl();
                return rDReportDefinitionSingl.ImportReport(sessionId, data);
            }
        }
        //--------------------------------------------------------------------------
        public static RDReportAttachment GetReport(RDReportParameter parameter)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (RDReportAttachment)CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "GetReport", new object[] { parameter }, null);
            else
            {
                var rDReportDefinitionSingl = new cRDReportDefinitionSingl();
                return rDReportDefinitionSingl.GetReport(parameter);
            }
        }
	}
}
