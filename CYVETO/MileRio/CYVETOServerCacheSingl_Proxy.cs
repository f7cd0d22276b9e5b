using System;
using CYVETO.MileRio;
using System.Activities;
using System.Collections.Generic;
using CYVETO.Sys;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Static proxy over the server cache, keyed by session ID plus key.
    /// </summary>
    public class CYVETOServerCacheSingl_Proxy
    {
        /// <summary>
        /// Ulozi hodnotu do cache pro ID session a klic
        /// </summary>
        public static void Set(DBGuid sessionID, string key, object value)
        {
            // value goes into an object array, so in remote mode it has to survive whatever
            // transport CallProcedure uses.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(CYVETOServerCacheSingl), "Set", new object[] { sessionID, key, value }, null);
            else
            {
                CYVETOServerCacheSingl cls = new CYVETOServerCacheSingl();
                cls.Set(sessionID, key, value);
            }
        }

        /// <summary>
        /// Vrati hodnotu z cache pro ID session a klic
        /// </summary>
        public static T Get<T>(DBGuid sessionID, string key)
        {
            // This is the only call that passes type arguments, so CallProcedure can close the
            // generic Get over T; passing null would leave Get unresolvable.
            if (AvTrace.OnlyOneProxy)
                return (T)CallProcedure.Invoke(typeof(CYVETOServerCacheSingl), "Get", new object[] { sessionID, key }, new Type[] { typeof(T) });
            else
            {
                // A cast to T on a missing entry is only safe when T is a reference or nullable
                // type, if the service returns null.
                CYVETOServerCacheSingl cls = new CYVETOServerCacheSingl();
                return cls.Get<T>(sessionID, key);
            }
        }

        /// <summary>
        /// Smaze zaznam z cache pro ID session a klic
        /// </summary>
        public static void Remove(DBGuid sessionID, string key)
        {
            // Removes just the one key for this session.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(CYVETOServerCacheSingl), "Remove", new object[] { sessionID, key }, null);
            else
            {
                CYVETOServerCacheSingl cls = new CYVETOServerCacheSingl();
                cls.Remove(sessionID, key);
            }
        }

        /// <summary>
        /// Vrati datovou tabulku z cache pro ID session a klic
        /// </summary>
        public static DataTable GetOrAddTable(DBGuid sessionID, string key, string tableName)
        {
            // Takes a table name besides the key and, going by the name, may create the table if
            // the key is absent.
            if (AvTrace.OnlyOneProxy)
                return (DataTable)CallProcedure.Invoke(typeof(CYVETOServerCacheSingl), "GetOrAddTable", new object[] { sessionID, key, tableName }, null);
            else
            {
                CYVETOServerCacheSingl cls = new CYVETOServerCacheSingl();
                return cls.GetOrAddTable(sessionID, key, tableName);
            }
        }

        /// <summary>
        /// Vrati dataset z cache pro ID session a klic
        /// </summary>
        public static DataSet GetDataSetFromCache(DBGuid sessionID, string key, string tableName, string where)
        {
            // where is passed through unchanged to the service as a filter string.
            if (AvTrace.OnlyOneProxy)
                return (DataSet)CallProcedure.Invoke(typeof(CYVETOServerCacheSingl), "GetDataSetFromCache", new object[] { sessionID, key, tableName, where }, null);
            else
            {
                CYVETOServerCacheSingl cls = new CYVETOServerCacheSingl();
                return cls.GetDataSetFromCache(sessionID, key, tableName, where);
            }
        }
    }

}
