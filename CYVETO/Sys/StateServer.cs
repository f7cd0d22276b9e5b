using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.MileRio;
using CYVETO.Servis;

namespace CYVETO.Sys
{
    /// <summary>
    /// Komunikační rozhraní pro aplikaci STATE SERVER.
    /// </summary>
    public partial class StateServer : IStateServer, IDisposable
    {
        /// <summary>
        /// Umožňuje CYVETO aplikaci inicializovat tabulku REGISTRIST.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        public static void InitializeTable(string tableName)
        {
            innerStateServerSingl_Proxy.InitializeTable(tableName);
        }

        /// <summary>
        /// Vrátí data jednoho (do složky) rádku z tabulky REGISTRIST.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        /// <param name="klic">Klic adresáře záznamu.</param>
        /// <returns>Data tabulky.</returns>
        public static DataRow GetDataRow(string tableName, object klic)
        {
            // The proxy returns a DataSet rather than a row, and the first row of its first table
            // is returned. A null DataSet gives null.
            return getDataRowFromDataSet(innerStateServerSingl_Proxy.GetDataRow(tableName, klic));
        }

        public static DeletedUserInfo GetDeletedUser(CYVETO.MileRio.DBGuid sId)
        {
            return innerStateServerSingl_Proxy.GetDeletedUser(sId);
        }
        
        /// <summary>
        /// Vrátí data jednoho (do složky) rádku z tabulky REGISTRIST.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        /// <param name="klic">Klic adresáře záznamu.</param>
        /// <param name="new_row">Vytvorit novy radek ve state serveru.</param>
        /// <returns>Data tabulky.</returns>
        public static DataRow GetDataRow(string tableName, object klic, bool new_row)
        {
            // new_row is passed through to the proxy unchanged. The result is unwrapped the same
            // way as in the two-argument overload.
            return getDataRowFromDataSet(innerStateServerSingl_Proxy.GetDataRow(tableName, klic, new_row));
        }


        /// <summary>
        /// Bezpečné zvýšení hodnoty vybraného sloupce o 1.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        /// <param name="columnName">Nazev sloupce.</param>
        /// <param name="klic">Hodnota primarniho klice.</param>
        public static void IncrementValue(string tableName, string columnName, string klic)
        {
        }

        public static void SetValue(string tableName, string columnName, object klic,object value)
        {
            innerStateServerSingl_Proxy.SetValue(tableName, columnName, klic, value);
        }

        /// <summary>
        /// Vytvoří nový řádek, anebo jej updatuje, pokud již existuje v tabulce REGISTRIST.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        /// <param name="dr">Datový řádek.</param>
        public static void InsertUpdateDataRow(string tableName, DataRow dr)
        {
            // The row travels to the proxy as a copy inside its own DataSet. Changes the proxy
            // makes are not written back into dr.
            innerStateServerSingl_Proxy.InsertUpdateDataRow(tableName, getDataSetFromDataRow(dr));
        }
        
        /// <summary>
        /// Vymaže jeden řádek z tabulky REGISTRIST.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        /// <param name="_id">Hodnota primarniho klice.</param>
        public static void DeleteDataRow(string tableName, object _id)
        {
            innerStateServerSingl_Proxy.DeleteDataRow(tableName, _id);
        }
        
        /// <summary>
        /// Vrátí datoou tabulku z State Serveru.
        /// </summary>
        /// <param name="tableName">Nazev tabulky.</param>
        /// <param name="fromCache">Nacist ze stateserveru nebo cacheservru</param>
        /// <returns>Tabulka načtená ze State Serveru</returns>
        public static DataTable GetDataTableCopy(string tableName, bool fromCache = true)
        {
            // Only the first table of the returned DataSet is passed on, so any further tables in
            // the copy are dropped.
            return innerStateServerSingl_Proxy.GetDataTableCopy(tableName, fromCache).Tables[0];
        }


        public static DataTable GetUzivateleKeZprave(Guid _zpravaInfoSS_ID)
        {
            return innerStateServerSingl_Proxy.GetUzivateleKeZprave(_zpravaInfoSS_ID);
        }

        public static DataTable GetVsechnyZpravyUzivatele(Guid _cUzivatel_id)
        {
            return innerStateServerSingl_Proxy.GetVsechnyZpravyUzivatele(_cUzivatel_id);
        }

        public static StateServerInfo GetStateServerInfo()
        {

            return innerStateServerSingl_Proxy.GetStateServerInfo();
        }
        
        public static DataTable GetStateServerTables()
        {

            return innerStateServerSingl_Proxy.GetStateServerTables();
        }

        [MethodSingl]
        public static List<ZpravaInfoSS> GetNeprecteneZpravy(Guid _cUzivatel_id)
        {
            return innerStateServerSingl_Proxy.GetNeprecteneZpravy(_cUzivatel_id);
        }

        /// <summary>
        /// Vrátí stejný řetězec, jako byl parametr. Je vhodný k vnějšímu testování aplikačních serverů
        /// </summary>
        /// <param name="retezec"></param>
        /// <returns></returns>
        public static string TestRychlosti(string retezec)
        {
            return innerStateServerSingl_Proxy.TestRychlosti(retezec);
        }

        #region Metody pro převod DataRow <> DataSet
        /// <summary>
        /// Vrátí první DataRow z DataSetu. Pokud je DataSet null vrací null.
        /// </summary>
        /// <param name="ds">DataSet s daty</param>
        /// <returns>Vrátí DataRow z DataSetu nebo null</returns>
        internal static DataRow getDataRowFromDataSet(DataSet ds)
        {
            DataRow dr = null;

            // Only the table count is checked. If the first table has no rows, Rows[0] throws
            // instead of returning null; a null DataSet or one with no tables gives null.
            if (ds != null && ds.Tables.Count > 0)
                dr = ds.Tables[0].Rows[0];

            return dr;
        }

        /// <summary>
        /// Vytvoří DataSet z DataRow. Pokud je přijatý DataRow null vrací null. Důležité je skutečnost,
        /// že DataRow nesmí být z DataSetu, mohl by dojít k chybě Row belongs to another table.
        /// U vytvořeného DataSetu je vtupující DataRow uchován, tudíž se nemusí revertovat vstupní datarow.
        /// </summary>
        /// <param name="dr">DataRow se změnami</param>
        /// <returns>Vrátí DataSet nebo null</returns>
        internal static DataSet getDataSetFromDataRow(DataRow dr)
        {
            DataSet ds = null;

            if (dr != null)
            {
                // Cloning gives a table with the same schema but no rows, so the new row can be
                // added without the "row belongs to another table" error that adding dr itself
                // would raise.
                DataTable dt = dr.Table.Clone();// tabule bude nove vytvorena v DataSetu

                DataRow new_dr = dt.NewRow();   //nove vytvoreny radek v tabulce bude nove vytvoren v DataSetu

                //bude kopirovano
                foreach (DataColumn col in dt.Columns)
                    new_dr[col.ColumnName] = dr[col.ColumnName];

                // The row is added after the values are copied, so the cloned key and not-null
                // constraints check the copied values; it is in the Added state, and the caller's
                // dr is never attached to the new table and keeps its own state.
                dt.Rows.Add(new_dr);

                // A cloned table is not in any DataSet. It is wrapped in a new one here because
                // the proxy takes a DataSet, and ds is then read back through dt.DataSet.
                if (dt.DataSet == null)
                {
                    DataSet local_ds = new DataSet();
                    local_ds.Tables.Add(dt);
                }

                ds = dt.DataSet;
            }

            return ds;
        }
        #endregion


        public enum SemaforKey
        {
            /// <summary>
            /// Each key name identifies one shared semaphore. Renaming or removing a member changes
            /// which server flag that name refers to.
            /// </summary>
            EDS_Import,
            EDS_OdlozenyImport,
            Semafor_test,
            IISSP_Import,
            VS_MesicniPridaniNaroku,
            EDS_PrenosBanka,
            SynchroDat,
            RT_Uzaverka
        }

        public enum SemaforState : int
        {
            /// <summary>
            /// These explicit values are what the server stores and returns, so changing them
            /// changes how existing semaphore states read back.
            /// </summary>
            Unlocked = 0x55, //85
            Locked = 0x4C, //76
            ThirdState = 0x33 //51
        }

        /// <summary>
        /// Semaphore results are returned by the proxy, so the struct is marked serializable. The
        /// UserData field can be null if the server sends none.
        /// </summary>
        [Serializable]
        public struct SemaforResult
        {
            public string Id;
            public SemaforState State;
            public string Note;
            public Dictionary<string, string> UserData;
        }


        #region Semafory
        /// <summary>
        /// Prepne stav dle 'state' jen pokud aktualni stav semaforu je 'currentState'.
        /// </summary>
        /// <param name="key">Jednoznacny identifikator semaforu (muze to byt napr. cislo nebo nazev obsahujici i ehm... luomrimo.)</param>
        /// <param name="state">Cilovy stav semaforu.</param>
        /// <param name="currentState">Stav, ktery musi byt v semaforu aktualne, aby jej bylo mozne zmenit (jinak vrati false).</param>
        /// <param name="lifetime">Cas po ktery je v ramci semaforu povazovan prvni autor zmeny za autora.</param>
        /// <returns>True pokud operace uspesna, v opacnem pripade false.</returns>
        public static bool NastavSemafor(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime)
        {
            // An empty note is passed, so this overload behaves like the five-argument one.
            return NastavSemafor(key, state, currenState, lifetime, "");
        }
        /// <summary>
        /// Prepne stav dle 'state' jen pokud aktualni stav semaforu je 'currentState'.
        /// </summary>
        /// <param name="key">Jednoznacny identifikator semaforu (muze to byt napr. cislo nebo nazev obsahujici i ehm... luomrimo.)</param>
        /// <param name="state">Cilovy stav semaforu.</param>
        /// <param name="currentState">Stav, ktery musi byt v semaforu aktualne, aby jej bylo mozne zmenit (jinak vrati false).</param>
        /// <param name="lifetime">Cas po ktery je v ramci semaforu povazovan prvni autor zmeny za autora.</param>
        /// <param name="note">Poznámka k semaforu</param>
        /// <returns>True pokud operace uspesna, v opacnem pripade false.</returns>
        public static bool NastavSemafor(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime, string note)
        {
            // The check runs before the proxy call, so a refused call throws and never returns
            // false.
            checkServerCall();
            return innerStateServerSingl_Proxy.NastavSemafor(key, state, currenState, lifetime, note);
        }

        public static bool NastavSemafor(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime, string note, Dictionary<string, string> userData)
        {
            checkServerCall();
            return innerStateServerSingl_Proxy.NastavSemafor(key, state, currenState, lifetime, note, userData);
        }

        /// <summary>
        /// Prepne stav dle 'state' jen pokud aktualni stav semaforu je 'currentState'.
        /// </summary>
        /// <param name="key">Jednoznacny identifikator semaforu (muze to byt napr. cislo nebo nazev obsahujici i ehm... luomrimo.)</param>
        /// <param name="state">Cilovy stav semaforu.</param>
        /// <param name="currentState">Stav, ktery musi byt v semaforu aktualne, aby jej bylo mozne zmenit (jinak vrati false).</param>
        /// <param name="lifetime">Cas po ktery je v ramci semaforu povazovan prvni autor zmeny za autora.</param>
        /// <returns>True pokud operace uspesna, v opacnem pripade false.</returns>
        public static SemaforState NastavSemaforVizPuvodni(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime)
        {
            return NastavSemaforVizPuvodni(key, state, currenState, lifetime, "");
        }

        /// <summary>
        /// Prepne stav dle 'state' jen pokud aktualni stav semaforu je 'currentState'.
        /// </summary>
        /// <param name="key">Jednoznacny identifikator semaforu (muze to byt napr. cislo nebo nazev obsahujici i ehm... luomrimo.)</param>
        /// <param name="state">Cilovy stav semaforu.</param>
        /// <param name="currentState">Stav, ktery musi byt v semaforu aktualne, aby jej bylo mozne zmenit (jinak vrati false).</param>
        /// <param name="lifetime">Cas po ktery je v ramci semaforu povazovan prvni autor zmeny za autora.</param>
        /// <returns>True pokud operace uspesna, v opacnem pripade false.</returns>
        public static SemaforState NastavSemaforVizPuvodni(SemaforKey key, SemaforState state, SemaforState currenState, TimeSpan lifetime, string note)
        {
            checkServerCall();
            // An empty user-data dictionary is always passed here, never null. Unlike
            // NastavSemafor, this returns the semaphore state rather than a success flag.
            return innerStateServerSingl_Proxy.NastavSemaforVizPuvodni(key, state, currenState, lifetime, note, new Dictionary<string, string>());
        }

        private static void checkServerCall()
        {
            // Semaphore changes are refused only when both checks hold: the session is a client
            // and the environment runs client-server. A client in any other mode may still call
            // them, and reads such as ZjistiSemafor are never checked.
            if (Session.IsClient && Enviroment.BezimClientServer)
                throw new Exception("Volat metody stateserveru z klienta není povoleno.");
        }

        /// <summary>
        /// Zjisti stav semaforu a informace o uzivateli ktery ho posledne menil
        /// </summary>
        /// <param name="key">Jednoznacny identifikator semaforu (muze to byt napr. cislo nebo nazev obsahujici i ehm... luomrimo.)</param>
        /// <returns>Informace o semaforu</returns>
        public static SemaforResult ZjistiSemafor(SemaforKey key)
        {
            return innerStateServerSingl_Proxy.ZjistiSemafor(key);
        }
        #endregion

        /// <summary>
        /// Ulozi vsechny tabulky ze State serveru do databaze
        /// </summary>
        public static void SaveAllTables()
        {
            innerStateServerSingl_Proxy.SaveAllTables();
        }

        /// <summary>
        /// The interface version forwards to the static method, so both give the same
        /// null-or-first-row result.
        /// </summary>
        DataRow IStateServer.GetDataRow(string tableName, object klic)
        {
            return GetDataRow(tableName, klic);
        }

        public void Dispose()
        {
            // The call is only appended to the log file when logging out is being logged. A failed
            // write throws out of Dispose.
            if (CYVETO.MileRio.Enviroment.LogujOdhlasovani)
                System.IO.File.AppendAllText(System.IO.Path.Combine(CYVETO.MileRio.Enviroment.GetAppPath(), "odhlasovani.txt"), String.Format("disposeStateServer: {0} | GetAppPath: {1} | CurrentDirectory: {2}\r\n", DateTime.Now, CYVETO.MileRio.Enviroment.GetAppPath(), Environment.CurrentDirectory));
        }
    }
}
