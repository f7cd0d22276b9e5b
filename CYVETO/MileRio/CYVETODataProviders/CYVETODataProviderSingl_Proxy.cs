/*
 * Forwards each data provider operation to CYVETODataProviderSingl and chooses the route on every
 * call by reading AvTrace.OnlyOneProxy. When the flag is true, the call goes to
 * CallProcedure.Invoke with the target type, the method name as a string and the arguments packed
 * into an object array, and the result is cast back to the declared type. Otherwise a new
 * CYVETODataProviderSingl is created and the same method is called directly. The proxy keeps no
 * state of its own, so its methods may be called in any order.
 */
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using System;
using System.Collections.Generic;
using System.Data;

namespace CYVETO.MileRio.CYVETODataProviders
{
    /// <summary>
    /// Static gateway for CYVETODataProviderSingl.
    /// </summary>
    public class CYVETODataProviderSingl_Proxy
    {
        /// <summary>
        /// Every member is static, so an instance of this class carries nothing and need not exist
        /// before calling them.
        /// </summary>
        public CYVETODataProviderSingl_Proxy()
        {
        }

        public static CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            // The flag is read on each call rather than cached, so a change to it takes effect on
            // the next call.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (CYVETODataProviderReturnValue)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetData", new object[] { parameters, sessionId }, null);
            else
            {
                // A fresh instance is made for each call, so no instance is reused between calls.
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetData(parameters, sessionId);
            }
        }

        public static DataSet GetDataSet(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (DataSet)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetDataSet", new object[] { parameters, sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetDataSet(parameters, sessionId);
            }
        }

        public static DataTable GetDataTable(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (DataTable)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetDataTable", new object[] { parameters, sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetDataTable(parameters, sessionId);
            }
        }

        public static Int32? GetRowsCount(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (Int32?)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetRowsCount", new object[] { parameters, sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetRowsCount(parameters, sessionId);
            }
        }

        public static void ExecuteNonQuery(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "ExecuteNonQuery", new object[] { parameters, sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                cyveToDataProviderSingl.ExecuteNonQuery(parameters, sessionId);
            }
        }

        public static GetDateAndDecimalInStringFromDataStoreReturnValue GetDateAndNumberInStringFromDataStore(DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (GetDateAndDecimalInStringFromDataStoreReturnValue)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetDateAndNumberInStringFromDataStore", new object[] { sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetDateAndNumberInStringFromDataStore(sessionId);
            }
        }

        public static List<string> GetAvailableOnlyThumbprintsForLogin(IEnumerable<string> thumbPrints, string dbServerName, string dbName)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (List<string>)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetAvailableOnlyThumbprintsForLogin", new object[] { thumbPrints, dbServerName, dbName }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetAvailableOnlyThumbprintsForLogin(thumbPrints, dbServerName, dbName);
            }
        }

        /// <summary>
        /// Takes its own parameter type, CYVETODataProviderKillProcessParams, not the common
        /// request parameters.
        /// </summary>
        public static void KillProcess(CYVETODataProviderKillProcessParams parameters, DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "KillProcess", new object[] { parameters, sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                cyveToDataProviderSingl.KillProcess(parameters, sessionId);
            }
        }
        public static String GetLastExecErrorSqlCommand(DBGuid sessionId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (String)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetLastExecErrorSqlCommand", new object[] { sessionId }, null);
            else
            {
                var cyveToDataProviderSingl = new CYVETODataProviderSingl();
                return cyveToDataProviderSingl.GetLastExecErrorSqlCommand(sessionId);
            }
        }
    }
}
