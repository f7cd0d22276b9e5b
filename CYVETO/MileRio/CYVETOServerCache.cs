/*
 * Keeps values in MemoryCache.Default under keys prefixed with the database server name and
 * database name from the session's connection info. Sessions connected to the same database
 * therefore share entries. Each entry expires one day after it is set. CYVETOServerCacheSingl
 * wraps these calls as MethodSingl methods and adds table caching. GetOrAddTable loads a whole
 * table on a cache miss, and the row lookups filter that cached table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Data;

namespace CYVETO.MileRio
{
    public class CYVETOServerCache
    {
        public static void Set(DBGuid sessionID, string key, object value)
        {
            key = modifyKey(sessionID, key);
            // Absolute expiry one day after the server's current time; a later Set with the same
            // key replaces the value and restarts the day.
            MemoryCache.Default.Set(key, value, Enviroment.ServerInfo.Now.AddDays(1));
        }

        public static void Remove(DBGuid sessionID, string key)
        {
            key = modifyKey(sessionID, key);
            MemoryCache.Default.Remove(key);
        }

        public static T Get<T>(DBGuid sessionID, string key)
        {
            key = modifyKey(sessionID, key);

            T returnValue = default(T);
            // A missing key or a null entry yields default(T); a stored value of another type
            // makes the cast throw InvalidCastException.
            if (MemoryCache.Default.Contains(key))
            {
                var data = MemoryCache.Default.Get(key);
                if (data != null)
                    returnValue = (T)data;
            }
            return returnValue;
        }

        // where povedena například: "id='b53a224b-b7e8-42f0-a0ee-db69ebab0904'"
        public static DataRow GetDataRowFromCache(DBGuid sessionID, string key, string tableName, string where)
        {
            // Reads through GetOrAddTable, so the first lookup for a key loads the whole table
            // before filtering.
            DataTable dataTable = CYVETOServerCacheSingl_Proxy.GetOrAddTable(sessionID, key, tableName);
            
            DataRow returnValue = null;
            // where uses DataTable.Select filter syntax; only the first match is returned, and no
            // match returns null.
            var rows = dataTable.Select(where);
            if (rows.Length > 0)
                returnValue = rows[0];

            return returnValue;
        }

        static string modifyKey(DBGuid sID, string key)
        {
            var info = CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly.GetSessionConnectDetailInfo(sID.ToGuid());
            // With server name S1, database D1 and key K, the cache key is S1D1K.
            key = info.SessionConnectInfoObject.DBServerName + info.SessionConnectInfoObject.DBName + key;
            return key;
        }
    }

    [CYVETO.MileRio.Attribute.ServerSideAttribute(Attribute.ServerMode.NineRaysServer)]
    internal class CYVETOServerCacheSingl : cBaseForSingl
    {
        [MethodSinglAttribute()]
        public void Set(DBGuid sessionID, string key, object value)
        {
            CYVETOServerCache.Set(sessionID, key, value);
        }

        [MethodSinglAttribute()]
        public T Get<T>(DBGuid sessionID, string key)
        {
            return CYVETOServerCache.Get<T>(sessionID, key);
        }

        [MethodSinglAttribute()]
        public void Remove(DBGuid sessionID, string key)
        {
            CYVETOServerCache.Remove(sessionID, key);
        }

        /// <summary>
        /// cache úložiště pro datatable tabulek
        /// </summary>
        [MethodSinglAttribute()]
        public DataTable GetOrAddTable(DBGuid sessionID, string key, string tableName)
        {
            // On a miss the full table named tableName is read from the data store and stored
            // under key. Later calls reuse it until it expires, so changes made in the database
            // after that are not seen.
            var dataTable = CYVETOServerCacheSingl_Proxy.Get<DataTable>(sessionID, key);
            if (dataTable == null)
            {
                dataTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(tableName, sessionID);
                CYVETOServerCacheSingl_Proxy.Set(sessionID, key, dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// Vrací jeden řádek z cache
        /// </summary>
        /// <param name="where">např.: "id='b53a224b-b7e8-42f0-a0ee-db69ebab0904'"</param>
        /// <returns></returns>
        [MethodSinglAttribute()]
        public DataSet GetDataSetFromCache(DBGuid sessionID, string key, string tableName, string where)
        {
            DataTable dataTable = CYVETOServerCacheSingl_Proxy.GetOrAddTable(sessionID, key, tableName);

            DataRow row = null;
            var rows = dataTable.Select(where);
            if (rows.Length > 0)
                row = rows[0];

            // Clone copies the schema only, so the returned DataSet holds one table with zero or
            // one row. The cached table itself is never handed out.
            DataTable returnDataTable = dataTable.Clone();
            if (row != null)
                returnDataTable.ImportRow(row);

            return new DataSet() { Tables = { returnDataTable} };
        }
    }
}
