/*
 * Forwards five static calls, each keyed by a session id string, to the same-named methods of
 * cAccessLog. Each call uses CallProcedure.Invoke or a new cAccessLog, depending on
 * AvTrace.OnlyOneProxy at that moment. GetLog differs from the others: both of its branches pass
 * the log through ToArrayList. Callers therefore receive an ArrayList, or null, whichever
 * ICollection the target returns.
 */
using System;
using System.Collections;
using CYVETO.Sys;
using CYVETO.MileRio.Security;

namespace CYVETO.MileRio
{
    public class cAccessLog_Proxy
    {
        #region Static 

        public static Boolean Logging(String sessionid)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // Unboxing the object result to Boolean throws NullReferenceException if Invoke
                // returns null.
                return (Boolean)CallProcedure.Invoke(typeof(cAccessLog), "Logging", new object[] { sessionid });
            }
            else
            {
                cAccessLog Wrk = new cAccessLog();
                return Wrk.Logging(sessionid);
            }
        }

        public static ArrayList GetLog(String sessionid)
        {
            if (AvTrace.OnlyOneProxy)
            {
                // The result must implement ICollection, or this cast throws InvalidCastException
                // before ToArrayList runs.
                return ToArrayList((ICollection)CallProcedure.Invoke(typeof(cAccessLog), "GetLog", new object[] { sessionid }));
            }
            else
            {
                cAccessLog Wrk = new cAccessLog();
                return ToArrayList(Wrk.GetLog(sessionid));
            }
        }

        private static ArrayList ToArrayList(ICollection items)
        {
            // Null stays null. Otherwise the items are copied, in enumeration order, into a new
            // ArrayList. For example, a collection of three entries yields a new three-element
            // ArrayList. Adding to or removing from the returned list does not change the source
            // collection.
            return items == null ? null : new ArrayList(items);
        }

        public static void ClearLog(String sessionid)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cAccessLog), "ClearLog", new object[] { sessionid });
            }
            else
            {
                cAccessLog Wrk = new cAccessLog();
                Wrk.ClearLog(sessionid);
            }
        }

        public static void StartLogging(String sessionid)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cAccessLog), "StartLogging", new object[] { sessionid });
            }
            else
            {
                cAccessLog Wrk = new cAccessLog();
                Wrk.StartLogging(sessionid);
            }
        }

        public static void StopLogging(String sessionid)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cAccessLog), "StopLogging", new object[] { sessionid });
            }
            else
            {
                cAccessLog Wrk = new cAccessLog();
                Wrk.StopLogging(sessionid);
            }
        }

        #endregion
    }
}
