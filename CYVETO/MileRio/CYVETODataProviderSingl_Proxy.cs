/*
 * Exposes six static methods that pass their arguments to the same-named instance methods of
 * CYVETODataProviderSingl and return what those methods return. AvTrace.OnlyOneProxy is read again
 * on every call, so two calls in a row can take different routes if the flag changes between them.
 * The class has no fields and no method calls another, so no call order is required.
 */
using CYVETO.Sys;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Static forwarders to CYVETODataProviderSingl. When AvTrace.OnlyOneProxy is set, each call
    /// goes through CallProcedure.Invoke by method name; otherwise a fresh instance is created per
    /// call, so nothing is kept between calls on this path.
    /// </summary>
    public class CYVETODataProviderSingl_Proxy
    {
        #region Static

        public static CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The method name here is a string literal, so the compiler checks the direct call
                // in the else branch but not this name. Renaming the target method breaks only
                // this branch, and that shows up at run time. The object result is cast back to
                // CYVETODataProviderReturnValue, so any other returned type throws
                // InvalidCastException.
                return (CYVETODataProviderReturnValue)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetData", new object[] { parameters, sessionId });
            }
            else
            {
                CYVETODataProviderSingl Wrk = new CYVETODataProviderSingl();
                return Wrk.GetData(parameters, sessionId);
            }
        }

        public static CYVETODataProviderReturnValue GetRowsCount(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Same pattern as GetData: only the name string and the cast target are checked at
                // run time.
                return (CYVETODataProviderReturnValue)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetRowsCount", new object[] { parameters, sessionId });
            }
            else
            {
                CYVETODataProviderSingl Wrk = new CYVETODataProviderSingl();
                return Wrk.GetRowsCount(parameters, sessionId);
            }
        }

        public static void ExecuteNonQuery(CYVETODataProviderRequestParams parameters, DBGuid sessionId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The void signature means whatever Invoke returns is discarded.
                CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "ExecuteNonQuery", new object[] { parameters, sessionId });
            }
            else
            {
                CYVETODataProviderSingl Wrk = new CYVETODataProviderSingl();
                Wrk.ExecuteNonQuery(parameters, sessionId);
            }
        }

        public static GetDateAndDecimalInStringFromDataStoreReturnValue GetDateAndNumberInStringFromDataStore(DBGuid sessionId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The argument array has a single element, sessionId, which matches the one
                // parameter of the target method.
                return (GetDateAndDecimalInStringFromDataStoreReturnValue)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetDateAndNumberInStringFromDataStore", new object[] { sessionId });
            }
            else
            {
                CYVETODataProviderSingl Wrk = new CYVETODataProviderSingl();
                return Wrk.GetDateAndNumberInStringFromDataStore(sessionId);
            }
        }

        public static void KillProcess(CYVETODataProviderKillProcessParams parameters, DBGuid sessionId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // KillProcess takes a CYVETODataProviderKillProcessParams instead of the request
                // params used by the other methods. The array order still puts parameters first
                // and sessionId second.
                CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "KillProcess", new object[] { parameters, sessionId });
            }
            else
            {
                CYVETODataProviderSingl Wrk = new CYVETODataProviderSingl();
                Wrk.KillProcess(parameters, sessionId);
            }
        }

        public static string GetLastExecErrorSqlCommand(DBGuid sessionId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Casting a null object to string yields null, so a null result passes through
                // without an exception.
                return (string)CallProcedure.Invoke(typeof(CYVETODataProviderSingl), "GetLastExecErrorSqlCommand", new object[] { sessionId });
            }
            else
            {
                CYVETODataProviderSingl Wrk = new CYVETODataProviderSingl();
                return Wrk.GetLastExecErrorSqlCommand(sessionId);
            }
        }

        #endregion
    }

}
