using System;
using System.Collections.Generic;
using System.Data;
using static CYVETO.Sys.StateServer;
using CYVETO.Servis;
using CYVETO.MileRio;

namespace CYVETO.Sys
{
    /// <summary>
    /// Musí se používat místo innerStateServerSingl k taj kvůli transp.proxy pro skvělé trasování
    /// </summary>
    public class innerStateServerSingl_Proxy
    {
        /// <summary>
        /// Initializes table inside State server according to scheme defined by SmallBaseScheme
        /// Works for table with PK = [ID]
        /// </summary>
        static public void InitializeTable(string tableName)
        {

            // In both paths this class creates a new innerStateServerSingl for every call. Any
            // state shared between calls therefore has to live in the target, not in the instance.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(innerStateServerSingl), "InitializeTable", new object[] { tableName }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); a.InitializeTable(tableName); }
        }

        /// <summary>
        /// Performs SELECT * FROM [tableName] WHERE ID = [klic] in DataSet.
        /// Be aware that the returned DataRow is a reference to one saved in State Server.
        /// If you want to manipulate with this row, use GetDataRowCopy instead.
        /// </summary>
        public static System.Data.DataSet GetDataRow(string tableName, object klic)
        {

            // The proxied path returns whatever Invoke yields, cast to DataSet. A null result
            // passes through as null.
            if (AvTrace.OnlyOneProxy) { return (System.Data.DataSet)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDataRow", new object[] { tableName, klic }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetDataRow(tableName, klic); }
        }

        /// <summary>
        /// This overload has the same name as the two-argument GetDataRow. Invoke picks it by the
        /// third argument, new_row.
        /// </summary>
        public static System.Data.DataSet GetDataRow(string tableName, object klic, bool new_row)
        {

            // The three-element array selects the overload with new_row.
            if (AvTrace.OnlyOneProxy) { return (System.Data.DataSet)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDataRow", new object[] { tableName, klic, new_row }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetDataRow(tableName, klic, new_row); }
        }

        /// <summary>
        /// Performs UPDATE [tableName] SET [columnName] = [value] WHERE ID = [klic]
        /// </summary>
        public static void SetValue(string tableName, string columnName, object klic, object value)
        {

            // The order of the value array is tableName, columnName, klic, value. This differs
            // from the order in the summary's SQL, so don't reorder it to match.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(innerStateServerSingl), "SetValue", new object[] { tableName, columnName, klic, value }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); a.SetValue(tableName, columnName, klic, value); }
        }

        /// <summary>
        /// Inserts or Updates all the rows contained in DataSet into State server table [tableName]
        /// If there is already a row with same key, then the row is updated.
        /// Otherwise a new one is created.
        /// </summary>
        public static void InsertUpdateDataRow(string tableName, DataSet ds)
        {

            // The whole DataSet is passed through unchanged. Which rows are inserted or updated is
            // decided by the target.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(innerStateServerSingl), "InsertUpdateDataRow", new object[] { tableName, ds }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); a.InsertUpdateDataRow(tableName, ds); }
        }

        /// <summary>
        /// Removes the row with key _id from tableName in the state server.
        /// </summary>
        public static void DeleteDataRow(string tableName, object _id)
        {

            // Plain forward. Nothing is returned, so on either path the caller cannot tell whether
            // a row existed.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(innerStateServerSingl), "DeleteDataRow", new object[] { tableName, _id }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); a.DeleteDataRow(tableName, _id); }
        }

        /// <summary>
        /// Takes a DBGuid, while the message methods below take System.Guid. Callers must pass the
        /// matching type, because Invoke resolves the overload by the argument types it receives.
        /// </summary>
        public static DeletedUserInfo GetDeletedUser(DBGuid _id)
        {

            // A null result from Invoke is returned as null, because a cast of a reference type
            // does not throw on null.
            if (AvTrace.OnlyOneProxy) { return (DeletedUserInfo)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDeletedUser", new object[] { _id }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetDeletedUser(_id); }
        }

        /// <summary>
        /// Performs SELECT * FROM T_Uzivatel_x_ZpravaInfoSS_x
        /// </summary>
        public static DataTable GetUzivateleKeZprave(Guid _zpravaInfoSS_ID)
        {

            // The key is a plain Guid, boxed into the argument array.
            if (AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetUzivateleKeZprave", new object[] { _zpravaInfoSS_ID }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetUzivateleKeZprave(_zpravaInfoSS_ID); }
        }

        /// <summary>
        /// Výpíše ceský datum a čas, kdy State server spustil a jeho uptime v dnech, hodinách a min.
        /// </summary>
        public static StateServerInfo GetStateServerInfo()
        {

            // The empty array selects the parameterless overload.
            if (AvTrace.OnlyOneProxy) { return (StateServerInfo)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetStateServerInfo", new object[] { }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetStateServerInfo(); }
        }

        /// <summary>
        /// Vrací tabulku API Stateserveru.
        /// </summary>
        public static DataTable GetStateServerTables()
        {

            // This name also exists on StateServerSingle_Proxy, but that one targets a different
            // class.
            if (AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetStateServerTables", new object[] { }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetStateServerTables(); }
        }

        /// <summary>
        /// Performs SELECT all messages where receiver field equals _cUzivatel_id and status = READ
        /// Status CREATED = Zpráva je připravena ale neodeslána, všechny ostatní označují že byla odeslána.
        /// Status SENDED = Zpráva byla odeslána ale žádný příslušný uživatel ji nepotvrdil.
        /// Status READ = Zpráva byla přečtena a tudíž pro tohoto uživatele již dále nebude.
        /// Performs SELECT * FROM T_ZpravaInfoSS WHERE ID = (ID) AND T_Uzivatel_id = (_ID)
        /// </summary>
        public static DataTable GetVsechnyZpravyUzivatele(Guid _cUzivatel_id)
        {

            // Forwards _cUzivatel_id unchanged. The filtering by status is done by the target.
            if (AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetVsechnyZpravyUzivatele", new object[] { _cUzivatel_id }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetVsechnyZpravyUzivatele(_cUzivatel_id); }
        }

        /// <summary>
        /// Vrací seznam aktuálních zpráv, které mají pro daného uživatele status SENDED (od jinych uzivatelu odeslány).
        /// Pokud daný uživatel nemá žádnou zprávu, tak vrací prázdný seznam.
        /// </summary>
        public static List<ZpravaInfoSS> GetNeprecteneZpravy(Guid _cUzivatel_id)
        {
            // The List is returned as the target built it. Callers get no defensive copy from this
            // proxy.
            if (AvTrace.OnlyOneProxy) { return (List<ZpravaInfoSS>)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetNeprecteneZpravy", new object[] { _cUzivatel_id }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetNeprecteneZpravy(_cUzivatel_id); }
        }

        /// <summary>
        /// DataTable, ktery lze modifikovat v klientovi, aniz by se zmeny projevili i ve StateServeru.
        /// </summary>
        public static DataSet GetDataTableCopy(string tableName, bool fromCache = true)
        {

            // fromCache has a default of true. On the proxied path the value is always placed in
            // the array explicitly, so the target receives two arguments.
            if (AvTrace.OnlyOneProxy) { return (DataSet)CallProcedure.Invoke(typeof(innerStateServerSingl), "GetDataTableCopy", new object[] { tableName, fromCache }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.GetDataTableCopy(tableName, fromCache); }
        }

        /// <summary>
        /// SERVER STATUS PAGE ONLY
        /// </summary>
        public static void DeletAllTables()
        {

            // Takes no arguments and makes no checks before forwarding the call.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(innerStateServerSingl), "DeletAllTables", new object[] { }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); a.DeletAllTables(); }
        }

        /// <summary>
        /// Nastavi semafor zcela nezavisle na tom, jaky je aktualni stav.
        /// </summary>
        public static bool NastavSemafor(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime, string note)
        {

            // The state and currenState arguments are forwarded in this order. Swapping them still
            // compiles, because both are SemaforState.
            if (AvTrace.OnlyOneProxy) { return (bool)CallProcedure.Invoke(typeof(innerStateServerSingl), "NastavSemafor", new object[] { key, state, currenState, lifetime, note }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.NastavSemafor(key, state, currenState, lifetime, note); }
        }

        /// <summary>
        /// Nastavi semafor zcela nezavisle na tom, jaky je aktualni stav.
        /// </summary>
        public static bool NastavSemafor(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData)
        {

            // Same as the five-argument overload, plus userData. The six-element array is what
            // selects this overload on the proxied path.
            if (AvTrace.OnlyOneProxy) { return (bool)CallProcedure.Invoke(typeof(innerStateServerSingl), "NastavSemafor", new object[] { key, state, currenState, lifetime, note, userData }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.NastavSemafor(key, state, currenState, lifetime, note, userData); }
        }

        /// <summary>
        /// Vrací stav semaforu. Pokud se jedná o stejný semafor a honí se o nastavení na jiný stav, 
        /// vrátí se předešlý stav semaforu.
        /// </summary>
        public static SemaforState NastavSemaforVizPuvodni(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData)
        {

            // Returns a SemaforState rather than a bool. A null result from Invoke would fail when
            // unboxed to the enum.
            if (AvTrace.OnlyOneProxy) { return (SemaforState)CallProcedure.Invoke(typeof(innerStateServerSingl), "NastavSemaforVizPuvodni", new object[] { key, state, currenState, lifetime, note, userData }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.NastavSemaforVizPuvodni(key, state, currenState, lifetime, note, userData); }
        }

        /// <summary>
        /// Zjisti stav semaforu. Pokud je semafor neplatny, vraci DOESNOTEXIST.
        /// </summary>
        public static SemaforResult ZjistiSemafor(SemaforKey key)
        {

            // Cast to SemaforResult. Handling of a key that does not exist is left to the target.
            if (AvTrace.OnlyOneProxy) { return (SemaforResult)CallProcedure.Invoke(typeof(innerStateServerSingl), "ZjistiSemafor", new object[] { key }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.ZjistiSemafor(key); }
        }

        /// <summary>
        /// Test rychlosti komunikace
        /// </summary>
        public static string TestRychlosti(string retezec)
        {

            // The string is sent and returned unchanged by the proxy. Any timing is left to the
            // caller.
            if (AvTrace.OnlyOneProxy) { return (string)CallProcedure.Invoke(typeof(innerStateServerSingl), "TestRychlosti", new object[] { retezec }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); return a.TestRychlosti(retezec); }
        }

        /// <summary>
        /// No arguments and no return value. Errors reach the caller only as exceptions.
        /// </summary>
        public static void SaveAllTables()
        {

            // Uses the same routing switch, AvTrace.OnlyOneProxy, as every other method here.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(innerStateServerSingl), "SaveAllTables", new object[] { }, null); }
            else { innerStateServerSingl a = new innerStateServerSingl(); a.SaveAllTables(); }
        }
    }
}
