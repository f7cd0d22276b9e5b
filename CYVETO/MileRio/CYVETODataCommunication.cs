using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using CYVETO.Sys.Framework;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio
{    
    /// <summary>
    /// Sluzby, ktore poskytuje vyzia cast CYVETOCore v oblasti komunikacia s datovou vrstvou
    /// </summary>
    public class CYVETODataCommunication
    {
        #region Dictionary versus CYVETODataProviderParameters

        /// <summary>
        /// Z daneho CYVETODataProviderParameters vyssej vrstvega typu vytvori Dictionary nizsej vrstveho typu
        /// </summary>
        /// <param name="additionalParms"></param>
        public static Dictionary<string, object> GetDictionaryFromCYVETODataProviderParameters(CYVETODataProviderParameters additionalParms)
        {
            Dictionary<string, object> additionalParmsHT = null;
            if (additionalParms != null && additionalParms.Count > 0)
            {
                additionalParmsHT = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> kvp in additionalParms)
                    additionalParmsHT.Add(kvp.Key, kvp.Value);
            }
            return additionalParmsHT;
        }

        /// <summary>
        /// Z daneho Dictionary vyssej vrstvega typu vytvori CYVETODataProviderParameters nizsej vrstveho typu
        /// </summary>
        /// <param name="additionalParms"></param>
        public static CYVETODataProviderParameters GetCYVETODataProviderParametersFromDictionary(Dictionary<string, object> additionalParms)
        {
            CYVETODataProviderParameters result = null;
            if (additionalParms != null && additionalParms.Count > 0)
            {
                result = new CYVETODataProviderParameters();
                foreach (KeyValuePair<string, object> kvp in additionalParms)
                    result.Add(kvp.Key, kvp.Value);
            }
            return result;
        }

        /// <summary>
        /// Z daneho Hashtable vyssej vrstvega typu vytvori CYVETODataProviderParameters nizsej vrstveho typu
        /// </summary>
        /// <param name="additionalParms"></param>
        public static CYVETODataProviderParameters GetCYVETODataProviderParametersFromHashTable(Hashtable additionalParms)
        {
            CYVETODataProviderParameters result = null;
            if (additionalParms != null && additionalParms.Count > 0)
            {
                result = new CYVETODataProviderParameters();
                foreach (DictionaryEntry kvp in additionalParms)
                    result.Add(kvp.Key.ToString(), kvp.Value);
            }
            return result;
        }
        #endregion Dictionary versus CYVETODataProviderParameters

        /// <summary>
        /// Z daneho CYVETODataProviderParameters vyssej vrstvega typu vytvori Hashtable nizsej vrstveho typu
        /// </summary>
        /// <param name="additionalParms"></param>
        public static Hashtable GetHashTableFromCYVETODataProviderParameters(CYVETODataProviderParameters additionalParms)
        {
            Hashtable additionalParmsHT = null;
            if (additionalParms != null && additionalParms.Count>0)
            {
                additionalParmsHT = new Hashtable();
                foreach (KeyValuePair<string,object> kvp in additionalParms)
                    additionalParmsHT.Add(kvp.Key, kvp.Value);
            }
            return additionalParmsHT;
        }

        /// <summary>
        /// Ukonci bezici operace s aktualni session
        /// </summary>
        public static void KillProcessInDataStore(string killOnlyObjecName, string executor, DBGuid sessionId, bool allForSessionId = false, bool allForAllSessionIds = false)        
        {
            CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderSingl_Proxy.KillProcess(new CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderKillProcessParams() { AllForAllSessionIds = allForAllSessionIds, AllForSessionId = allForSessionId, Executor = executor, KillOnlyObjecName = killOnlyObjecName, SessionId = sessionId }, sessionId);
        }

        /// <summary>
        /// Vrati DataTable z daného objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStore(string objectName, DBGuid sessionId, string id)
        {
            return GetDataTableFromDataStoreVS2010(objectName, sessionId, id, null, null);
        }

        /// <summary>
        /// Vrati DataTable z daneho objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="where">podmienka - WHERE, pouziva sa pri select a aktualizacii</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStore(string objectName, DBGuid sessionId, string id, string where)
        {
            return GetDataTableFromDataStoreVS2010(objectName, sessionId, id, where, null);
        }

        /// <summary>
        /// Vrati DataTable z daneho objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStore(string objectName, DBGuid sessionId, CYVETODataProviderParameters parameters)
        {
            return GetDataTableFromDataStoreVS2010(objectName, sessionId, null, null, parameters, null);
        }

        /// <summary>
        /// Vrati DataTable z daneho objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="where">podmienka - WHERE, pouziva sa pri select a aktualizacii</param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStore(string objectName, DBGuid sessionId, string where, CYVETODataProviderParameters parameters)
        {
            return GetDataTableFromDataStoreVS2010(objectName, sessionId, null, where, parameters, null);
        }

        /// <summary>
        /// Vrati DataTable z daneho objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="where">podmienka - WHERE, pouziva sa pri select a aktualizacii</param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStore(string objectName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters)
        {
            return GetDataTableFromDataStoreVS2010(objectName, sessionId, id, where, parameters, null);
        }

        /// <summary>
        /// Vrati DataTable z daneho objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="where">podmienka - WHERE, pouziva sa pri select a aktualizacii</param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <param name="differentSingl">Specializovaný CYVETODataProviderSingl (predpokladá sa extending)</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStore(string objectName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters, CYVETODataProviderSingl differentSingl)
        {
            return GetDataTableFromDataStoreVS2010(objectName, sessionId, id, where, parameters, differentSingl);
        }
        
        /// <summary>
        /// Vrati zoznam parametrov v datovej premennej pre kazdu metodu je parameter nepovinny a moze nadobudat nulovu hodnotu
        /// </summary>
        /// <param name="objectName">nazov objektu (Query, Update, Delete, Insert) v offline, v ostatnych datovch vrstvach sa ignoruje</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="id">ID objektu, ktory nacitava (po ale uz zastaralo)</param>
        /// <param name="where">WHERE podmienka pre Query, klauzula sa pridava za WHERE</param>
        /// <param name="parameters">Dalsie parametre</param>
        /// <param name="differentSingl">Specializovaný CYVETODataProviderSingl (predpokladá sa extending)</param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStoreVS2010(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderSingl differentSingl = null)
        {
            // A null session id is replaced by the current client session only on the client; on
            // the server the caller must pass one, otherwise this throws before any request is
            // sent.
            if (sessionId.IsNull) { if (Session.IsClient) sessionId = Session.Current.ID; else throw new Exception("GetDataTableFromDataStoreVS2010 nelze na serveru volat bez sessionId"); }

            DateTime startTime = DateTime.Now;
            // The value -2 marks "no result set or no table" in the performance record, so it can
            // be told apart from a real empty table with 0 rows.
            int itemsCount = -2;
            DataSet resultSet = executeDataSetRequestInDataStore(objectName, sessionId, id, where, parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, differentSingl);
            DataTable resultTable = null;
            if (resultSet != null)
            {
                if (resultSet.Tables.Count > 0)
                {
                    resultTable = resultSet.Tables[0];
                    // The table is detached from its DataSet before returning, because a DataTable
                    // can belong to only one DataSet and callers may add it to another one.
                    resultSet.Tables.Remove(resultTable);
                    itemsCount = resultTable.Rows.Count;
                }
            }

            // The load time is recorded only on the client and not when running without a
            // database. The measured span covers the whole proxy round trip. For example, 1.2 s
            // gives 1200 ms.
            if (Session.IsClient && !CYVETO.Sys.AvTrace.BezimBezDatabaze) 
            {
                // Convert.ToInt32 rounds the fractional milliseconds, so 15.6 ms is stored as 16.
                int miliSecs = Convert.ToInt32((DateTime.Now - startTime).TotalMilliseconds);
                cPerformanceTip.SaveClientTip(miliSecs, subActor: objectName, akcetyp: cPerformanceTip.TipAkceEnum.NacitaniDat, iTyp: cPerformanceTip.ZavaznostEnum.None, pocetZaznamu: itemsCount, sStav: null);
            }
            return resultTable;
        }

        /// <summary>
        /// Zkusebni funkce
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="sessionId"></param>
        /// <param name="id"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <param name="differentSingl"></param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStoreVS2010_testDataTableWCF(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderSingl differentSingl = null)
        {
            if (sessionId.IsNull) { if (Session.IsClient) sessionId = Session.Current.ID; else throw new Exception("GetDataTableFromDataStoreVS2010_testDataTableWCF nelze na serveru volat bez sessionId"); }

            DateTime startTime = DateTime.Now;
            int itemsCount = -2;
            // This variant asks the proxy for a DataTable directly, so there is no DataSet to
            // detach it from.
            DataTable resultTable = executeDataTableRequestInDataStore(objectName, sessionId, id, where, parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, differentSingl);
            if (resultTable != null)
                itemsCount = resultTable.Rows.Count;

            if (Session.IsClient && !CYVETO.Sys.AvTrace.BezimBezDatabaze) 
            {
                int miliSecs = Convert.ToInt32((DateTime.Now - startTime).TotalMilliseconds);
                cPerformanceTip.SaveClientTip(miliSecs, subActor: objectName, akcetyp: cPerformanceTip.TipAkceEnum.NacitaniDat, iTyp: cPerformanceTip.ZavaznostEnum.None, pocetZaznamu: itemsCount, sStav: null);
            }
            return resultTable;
        }

        /// <summary>
        /// Zkusebni funkce
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="sessionId"></param>
        /// <param name="id"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <param name="differentSingl"></param>
        /// <returns></returns>
        public static DataTable GetDataTableFromDataStoreVS2010_testDataTableWCF_old_test(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderSingl differentSingl = null)
        {
            if (sessionId.IsNull) { if (Session.IsClient) sessionId = Session.Current.ID; else throw new Exception("GetDataTableFromDataStoreVS2010_testDataTableWCF_old_test nelze na serveru volat bez sessionId"); }

            DateTime startTime = DateTime.Now;
            int itemsCount = -2;
            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderReturnValue returnValue = executeDataRequestInDataStore(objectName, sessionId, id, where, parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, differentSingl);
            DataTable resultTable = null;
            // Unlike the DataSet path, a null returnValue itself is not guarded here, so the proxy
            // is expected to always return an object.
            if (returnValue.ResultDataset != null)
            {
                if (returnValue.ResultDataset.Tables.Count > 0)
                {
                    resultTable = returnValue.ResultDataset.Tables[0];
                    returnValue.ResultDataset.Tables.Remove(resultTable);
                    itemsCount = resultTable.Rows.Count;
                }
            }

            if (Session.IsClient && !CYVETO.Sys.AvTrace.BezimBezDatabaze) 
            {
                int miliSecs = Convert.ToInt32((DateTime.Now - startTime).TotalMilliseconds);
                cPerformanceTip.SaveClientTip(miliSecs, subActor: objectName, akcetyp: cPerformanceTip.TipAkceEnum.NacitaniDat, iTyp: cPerformanceTip.ZavaznostEnum.None, pocetZaznamu: itemsCount, sStav: null);
            }
            return resultTable;
        }


        /// <summary>
        /// Vráti DataSet z daného objektu v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <returns></returns>
        public static DataSet GetDataSetFromDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null)
        {
            return getDataSetFromDataStore(objectName, sessionId, id, where, parameters);
        }

        /// <summary>
        /// Vykona prikaz Execute v danom objekte v datovej vrstve (offline)
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <returns></returns>
        public static DataSet ExecuteRequestInDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null)
        {
            return getDataSetFromDataStore(objectName, sessionId, id, where, parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Execute);
        }

        /// <summary>
        /// Vrati DataSet z daneho objektu v datovej vrstve a na klientovi zaznamena dobu nacitania
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="commandType">Typ prikazu</param>
        /// <returns></returns>
        private static DataSet getDataSetFromDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default)
        {
            DateTime startTime = DateTime.Now;
            int itemsCount = -2;
            DataSet resultSet = executeDataSetRequestInDataStore(objectName, sessionId, id, where, parameters, commandType, null);
            if (resultSet != null)
            {
                if (resultSet.Tables.Count > 0)
                {
                    // Counting starts at 0 only when at least one table exists. The count is the
                    // sum over all tables, so tables with 3 and 5 rows give 8. A set with no
                    // tables keeps -2.
                    itemsCount = 0;
                    foreach (DataTable table in resultSet.Tables)
                        itemsCount += table.Rows.Count;
                }
            }

            if (Session.IsClient && !CYVETO.Sys.AvTrace.BezimBezDatabaze)
            {
                int miliSecs = Convert.ToInt32((DateTime.Now - startTime).TotalMilliseconds);
                cPerformanceTip.SaveClientTip(miliSecs, subActor: objectName, akcetyp: cPerformanceTip.TipAkceEnum.NacitaniDat, iTyp: cPerformanceTip.ZavaznostEnum.None, pocetZaznamu: itemsCount, sStav: null);
            }
            return resultSet;
        }

        /// <summary>
        /// Hodnoty jednoho sloupce objektu v datove vrstve (LoadToListColumn). distinct vynecha opakovane hodnoty,
        /// top omezi pocet.
        /// </summary>
        public static List<T> GetListFromDataStore<T>(string objectName, DBGuid sessionId, string column, string where = null, CYVETODataProviderParameters parameters = null, bool distinct = false, int? top = null, CYVETODataProviderSingl differentSingl = null)
        {
            DataTable dt = GetDataTableFromDataStoreVS2010(objectName, sessionId, null, where, parameters, differentSingl);
            IEnumerable<T> hodnoty = dt == null ? Enumerable.Empty<T>() : dt.Rows.Cast<DataRow>().Select(r => hodnotaSloupce<T>(r[column]));
            if (distinct) hodnoty = hodnoty.Distinct();
            if (top.HasValue) hodnoty = hodnoty.Take(top.Value);
            return hodnoty.ToList();
        }

        /// <summary>
        /// Jedna hodnota sloupce (LoadValue): musi byt jednoznacna vzhledem k where, jinak vyjimka.
        /// </summary>
        public static T GetValueFromDataStore<T>(string objectName, DBGuid sessionId, string column, string where = null, CYVETODataProviderParameters parameters = null, bool distinct = false, CYVETODataProviderSingl differentSingl = null)
        {
            List<T> hodnoty = GetListFromDataStore<T>(objectName, sessionId, column, where, parameters, distinct, null, differentSingl);
            if (hodnoty.Count != 1) throw new Exception("Hodnota sloupce " + column + " objektu " + objectName + " neni jednoznacna (pocet " + hodnoty.Count + ").");
            return hodnoty[0];
        }

        /// <summary>
        /// Jako GetValueFromDataStore, ale kdyz zadny radek neodpovida, vrati default(T).
        /// </summary>
        public static T GetValueOrDefaultFromDataStore<T>(string objectName, DBGuid sessionId, string column, string where = null, CYVETODataProviderParameters parameters = null, bool distinct = false, CYVETODataProviderSingl differentSingl = null)
        {
            List<T> hodnoty = GetListFromDataStore<T>(objectName, sessionId, column, where, parameters, distinct, null, differentSingl);
            if (hodnoty.Count == 0) return default(T);
            if (hodnoty.Count != 1) throw new Exception("Hodnota sloupce " + column + " objektu " + objectName + " neni jednoznacna (pocet " + hodnoty.Count + ").");
            return hodnoty[0];
        }

        static T hodnotaSloupce<T>(object hodnota)
        {
            if (hodnota == null || hodnota == DBNull.Value) return default(T);
            if (hodnota is T) return (T)hodnota;
            // DB typy (DBGuid, DBString, ...) maji implicitni prevod z hodnot sloupcu.
            System.Reflection.MethodInfo prevod = typeof(T).GetMethods().FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == typeof(T) && m.GetParameters()[0].ParameterType == hodnota.GetType());
            if (prevod != null) return (T)prevod.Invoke(null, new object[] { hodnota });
            Type cil = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(hodnota, cil);
        }

        /// <summary>
        /// Vrati pocet riadkov ktore uzivatel dostane zo select prikazu v danom objekte v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <param name="where">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns>Pocet riadkov</returns>
        public static int GetResultRowCountFromDataStoreViaSelectCountParametr(string procedureName, DBGuid sessionId, string where, CYVETODataProviderParameters parameters = null)
        {
            int result = 0;

            if (parameters == null)
                parameters = new CYVETODataProviderParameters();
            else
            {
                parameters = GetCYVETODataProviderParametersFromDictionary(GetDictionaryFromCYVETODataProviderParameters(parameters)) ?? new CYVETODataProviderParameters();
                parameters.Where(w => new string[] { "select", "orderby", "pageNumber", "rowsPerPage" }.Contains(w.Key, StringComparer.OrdinalIgnoreCase)).Select(s => s.Key).ToList().ForEach((f) => parameters.Remove(f));
            }

            // The column alias must stay "recordsCount"; the checks below look for exactly that
            // name.
            parameters["select"] = " select count(*) as recordsCount ";
            DataTable dt = GetDataTableFromDataStoreVS2010(procedureName, sessionId, null, where, parameters);

            if (dt != null)
            {
                // The result must be exactly one row and one column, and the value must not be
                // null. The cast to int requires the database to return an int, so a bigint count
                // would fail here.
                if (dt.Rows.Count == 1 && dt.Columns.Count == 1 && dt.Columns.Contains("recordsCount") && dt.Rows[0]["recordsCount"] != DBNull.Value)
                    result = (int)dt.Rows[0]["recordsCount"];
                else
                    throw new Exception("Procedura " + procedureName + " pro metodu GetResultRowCountFromDataStoreViaSelectCountParametr nevrátila pouze jeden řádek a jeden sloupec s názvem 'recordsCount' a non-null int hodnotou, zkontroljte parametry procedury.");
            }
            else
                throw new Exception("Procedura " + procedureName + " pro metodu GetResultRowCountFromDataStoreViaSelectCountParametr vratila null, zkontroljte parametry procedury.");

            return result;
        }


        /// <summary>
        /// Vrati pocet riadkov ktore uzivatel dostane zo select prikazu v danom objekte v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <returns>Pocet riadkov</returns>
        public static int GetResultRowCountFromDataStore(string objectName, DBGuid sessionId)
        {
            return GetResultRowCountFromDataStore(objectName, sessionId, null, null, null);
        }

        /// <summary>
        /// Vrati pocet riadkov ktore uzivatel dostane zo select prikazu v danom objekte v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns>Pocet riadkov</returns>
        public static int GetResultRowCountFromDataStore(string objectName, DBGuid sessionId, string where = null, CYVETODataProviderParameters parameters = null)
        {
            return GetResultRowCountFromDataStore(objectName, sessionId, null, where, parameters);
        }

        /// <summary>
        /// Vrati pocet riadkov ktore uzivatel dostane zo select prikazu v danom objekte v datovej vrstve
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>        
        /// <param name="id">ID objektu, ktory nacitava(po ale uz zastaralo) </param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns>Pocet riadkov</returns>
        public static int GetResultRowCountFromDataStore(string objectName, DBGuid sessionId, string id, string where, CYVETODataProviderParameters parameters = null)
        {
            var result = GetResultRowCountNullableFromDataStore(objectName, sessionId, id, where, parameters);
            // A count that the data layer has not yet computed (null) is reported as -1.
            return result != null ? result.Value : -1;
        }

        /// <summary>
        /// Vrati pocet riadkov ktore uzivatel dostane zo select prikazu v danom objekte v datovej vrstve nebo null, pokud zatim není spočítán
        /// </summary>
        /// <param name="objectName">Nazov objektu v datovej vrstve</param>
        /// <param name="sessionId">ID aktuálnej session</param>        
        /// <param name="id">ID objektu, ktory nacitava(po ale uz zastaralo) </param>
        /// <param name="parameters">Dodatocne (volitelne) atributy pre zavolanie objektu v datovej vrstve</param>
        /// <returns>Pocet riadkov</returns>
        public static int? GetResultRowCountNullableFromDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null)
        {
            return executeRecordsCountRequestInDataStore(objectName, sessionId, id, where, parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, null);
        }

        private static CYVETODataProviderReturnValue executeDataRequestInDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, CYVETODataProviderSingl differentSingl = null)
        {
            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams actionParms = prepareParameters(objectName, id, sessionId, where, parameters, commandType, ref differentSingl);
            // Calling prepareParameters first guarantees that differentSingl is not null here,
            // because it creates a default provider through the ref parameter.
            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderReturnValue result = differentSingl.GetDataThroughProxy(actionParms, sessionId);

            return result;
        }

        private static DataSet executeDataSetRequestInDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, CYVETODataProviderSingl differentSingl = null)
        {
            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams actionParms = prepareParameters(objectName, id, sessionId, where, parameters, commandType, ref differentSingl);
            DataSet result = differentSingl.GetDataSetThroughProxy(actionParms, sessionId);

            return result;
        }

        private static DataTable executeDataTableRequestInDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, CYVETODataProviderSingl differentSingl = null)
        {
            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams actionParms = prepareParameters(objectName, id, sessionId, where, parameters, commandType, ref differentSingl);
            DataTable result = differentSingl.GetDataTableThroughProxy(actionParms, sessionId);

            return result;
        }

        private static int? executeRecordsCountRequestInDataStore(string objectName, DBGuid sessionId, string id = null, string where = null, CYVETODataProviderParameters parameters = null, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Default, CYVETODataProviderSingl differentSingl = null)
        {
            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams actionParms = prepareParameters(objectName, id, sessionId, where, parameters, commandType, ref differentSingl);
            int? result = differentSingl.GetRowsCountThroughProxy(actionParms, sessionId);

            return result;
        }

        private static CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams prepareParameters(string objectName, string id, DBGuid sessionId, string where, CYVETODataProviderParameters parameters, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum commandType, ref CYVETODataProviderSingl differentSingl)
        {
            // When the caller gives no specialised provider, a new default
            // CYVETODataProviderSingl is created for each request.
            if (differentSingl == null)
                differentSingl = new CYVETODataProviderSingl();

            CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams actionParms = new CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams();
            actionParms.CommandType = commandType;
            actionParms.ObjectName = objectName;
            // The caller's parameters object is attached as it is, not copied. The id, sessionid
            // and where values are then added through SetParam.
            actionParms.Parameters = parameters;

            // An empty id is sent as DBNull, the same as a null id, so a stored procedure cannot
            // tell "" apart from a missing id.
            actionParms.SetParam("id", !String.IsNullOrEmpty(id) ? (object)id.ToString() : DBNull.Value);
            actionParms.SetParam("sessionid", sessionId.IsNull ? DBNull.Value : (object)sessionId.ToGuid());
            // An empty where is left out entirely instead of being sent as an empty string.
            if (!string.IsNullOrEmpty(where))
                actionParms.SetParam("where", where);

            return actionParms;
        }

        #region XML cast
        /// <summary>
        /// Prevede zoznam stringov na parameter pre parameter v StoredProcedure v Sqlku
        /// </summary>
        /// <param name="lst"></param>
        public static string GetXMLForSQLProcedureParameter(IEnumerable<Guid> lst)
        {
            // Each Guid is turned into text with ToString(), which uses the default "D" format,
            // for example 8-4-4-4-12 hex digits with dashes.
            return GetXMLForSQLProcedureParameter(lst.Select(s => s.ToString()));
        }

        /// <summary>
        /// Prevede zoznam stringov na parameter pre parameter v StoredProcedure v Sqlku
        /// </summary>
        /// <param name="lst"></param>
        public static string GetXMLForSQLProcedureParameter(IEnumerable<object> lst)
        {
            // Each ToString() result is XML-escaped before it is inserted into the XML. An empty
            // list gives <root><r></r></root>, which is one empty
            // element and not zero.
            return "<?xml version=\"1.0\"?><root><r>" + String.Join("</r><r>", lst.Select(s => System.Security.SecurityElement.Escape(s.ToString()))) + "</r></root>";
        }

        /// <summary>
        /// Prevede table na parameter pre parameter v StoredProcedure v Sqlku
        /// </summary>
        /// <param name="dt"></param>
        public static string GetXMLForSQLProcedureParameter(DataTable dt)
        {
            System.Text.StringBuilder tmpXML = new System.Text.StringBuilder();

            tmpXML.Append(@"<?xml version=""1.0""?><root>");
            foreach (DataRow dr in dt.Rows)
                AppendXMLElementFromDataRow(dr, tmpXML);
            tmpXML.Append(@"</root>");

            return tmpXML.ToString();
        }

        /// <summary>
        /// Prevede DataRow na XML Element pre parameter v StoredProcedure v Sqlku
        /// </summary>
        /// <param name="dr"></param>
        public static void AppendXMLElementFromDataRow(DataRow dr, System.Text.StringBuilder xmlElements)
        {
            // Each row becomes a single <r .../> element with one attribute per column. The
            // attribute names are the column names exactly as they are, so each name must be a
            // valid XML name.
            xmlElements.Append(@"<r ");
            foreach (DataColumn dc in dr.Table.Columns)
                if (!dc.ReadOnly)
                    if (dr[dc] != DBNull.Value)
                        appendXMLAttribute(xmlElements, dr[dc], dc.ColumnName);
            xmlElements.Append(@"/>");
        }

        /// <summary>
        /// Generics a trieda, aby bol mozny Dictionary-ish prechod do Sqlovej procedury
        /// Sluzi pre metodu GetXMLForSQLProcedureParameter so zadanymi parametrami pre dve typove hodnoty (1 pre kazdy typ)
        /// </summary>
        /// <typeparam name="Column1Type"></typeparam>
        /// <typeparam name="Column2Type"></typeparam>
        public class XMLValueValueParameter<Column1Type, Column2Type>
        {
            private Column1Type _Column1Value;
            private Column2Type _Column2Value;
            public Column1Type Column1Value { get { return _Column1Value; } set { _Column1Value = value; } }
            public Column2Type Column2Value { get { return _Column2Value; } set { _Column2Value = value; } }
        }

        /// <summary>
        /// Prevede IEnumerable tohto typu pre vstup do metody GetXMLForSQLProcedureParameter<Column1Type, Column2Type>
        /// </summary>
        /// <param name="lst"></param>
        public static string GetXMLForSQLProcedureParameter<Column1Type, Column2Type>(IEnumerable<XMLValueValueParameter<Column1Type, Column2Type>> lst)
        {
            System.Text.StringBuilder tmpXML = new System.Text.StringBuilder();

            tmpXML.Append(@"<?xml version=""1.0""?><root>");
            foreach (XMLValueValueParameter<Column1Type, Column2Type> dr in lst)
            {
                tmpXML.Append(@"<r ");
                // A null value leaves out its attribute, so the procedure sees the missing id1 or
                // id2 as NULL. Value types that cannot be null are always written.
                if (dr.Column1Value != null)
                    appendXMLAttribute(tmpXML, dr.Column1Value, "id1");

                if (dr.Column2Value != null)
                    appendXMLAttribute(tmpXML, dr.Column2Value, "id2");

                tmpXML.Append(@"/>");
            }

            tmpXML.Append(@"</root>");

            return tmpXML.ToString();
        }

        private static void appendXMLAttribute(System.Text.StringBuilder xmlElements, object value, string name)
        {
            xmlElements.Append(name);
            xmlElements.Append("=\"");
            Type type = value.GetType();
            // Values are given fixed, culture-independent forms for SQL: a bool becomes 1 or 0,
            // and a DateTime becomes an ISO text with milliseconds, for example
            // 2020-01-02T03:04:05.678.
            if (type == typeof(bool))
                xmlElements.Append((bool)value ? "1" : "0");
            else if (type == typeof(DateTime))
                xmlElements.Append(((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            else if (type == typeof(string))
                xmlElements.Append(value.ToString().Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;").Replace(@"""", "&quot;").Replace(@"""", "&apos;"));
            else if (type == typeof(decimal))
                xmlElements.Append(value.ToString().Replace(",", "."));
            else if (type == typeof(double) || type == typeof(float))
                xmlElements.Append(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            else xmlElements.Append(value.ToString());
            // The trailing space separates this attribute from the next one or from the closing
            // "/>".
            xmlElements.Append("\" ");
        }
        #endregion

        #region Type
        /// <summary>
        /// Rozsirenie CYVETODataProviderRequestAdditionalParams o metody
        /// </summary>
        [Serializable()]
        public class CYVETODataProviderParameters : CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestAdditionalParams
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            public CYVETODataProviderParameters() : base() { }

            /// <summary>
            /// Konstruktor z SerializationInfo a StreamingContext
            /// </summary>
            /// <param name="info"></param>
            /// <param name="context"></param>
            public CYVETODataProviderParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context) { }

            /// <summary>
            /// Konstruktor s mapovanim 1 polozky ktorú vloží do parametrov
            /// </summary>
            /// <param name="oneParameterName"></param>
            /// <param name="oneParameterValue"></param>
            public CYVETODataProviderParameters(string oneParameterName, object oneParameterValue)
                : this()
            {
                // The single-item constructor first runs the parameterless base constructor, then
                // adds one key and value pair.
                this.Add(oneParameterName, oneParameterValue);
            }

            /// <summary>
            /// Prekonvertuje typ z tohoto rozhrania na Hastable
            /// </summary>
            public Hashtable ToHashtable() { return GetHashTableFromCYVETODataProviderParameters(this); }
        }

        #endregion
    }
}
