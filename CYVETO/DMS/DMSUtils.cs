/*
 * Groups static DMS helpers: a per-database cached lookup that decides whether documents go to SQL
 * instead of ELO, an HTTP download that copies a response body into a caller's stream and then
 * closes it, and Encrypt/Decrypt wrappers around Cipher with the DMS query type. The cache is a
 * static dictionary shared by all threads and keyed by server and database name. Every caller on
 * the same database therefore sees the first value read from cParametry.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using CYVETO.MileRio;
using CYVETO.MileRio.Security;

namespace CYVETO.DMS
{
    public class DMSUtils
    {
        /// <summary>
        /// Keyed by "server / database". Nothing in this class removes entries, so once a value is
        /// read it stays cached for the life of the process.
        /// </summary>
        private static Dictionary<string, bool> dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB = new Dictionary<string, bool>();
        public static bool SaveDocumentsToSQLInsteadOfELO(DBGuid sessionId)
        {
            
            bool retVal = false;
            DBString serverName = "";
            DBString DBName = "";
            // The cache key comes from the session's server and database, e.g. server SRV1 and
            // database DB1 give "SRV1 / DB1", so sessions on the same database share one entry.
            Enviroment.ServerInfo.GetUserDbInfo(sessionId, ref serverName, ref DBName);
            string serverNameDB = serverName.ToString() + " / " + DBName.ToString();
            
            // Every read of the cache takes the lock; the inner block guards the first lookup
            // and insertion.
            bool cached;
            lock (dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB)
                cached = dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB.TryGetValue(serverNameDB, out retVal);
            if (!cached)
            {
                bool lockTaken1 = false;
                try
                {
                    Monitor.Enter(dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB, ref lockTaken1);
                    {
                        // Checked again under the lock because another thread may have added the
                        // key after the first lookup. Without this check, Add would throw
                        // ArgumentException for the duplicate key.
                        if (!dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB.TryGetValue(serverNameDB, out retVal))
                        {
                            // Only the exact string "true" enables SQL storage; "True", "1" and
                            // the empty default all yield false.
                            retVal = (cParametry.DejHodnotu("SaveDocumentsToSQLInsteadOfELO", sessionId, "") == "true");
                            dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB.Add(serverNameDB, retVal);
                        }
                    }
                }
                finally
                {
                    // Monitor.Exit runs only when Enter actually acquired the lock, as recorded in
                    // lockTaken1.
                    if (lockTaken1) Monitor.Exit(dicCacheSaveDocumentsToSQLInsteadOfELOByServerNameAndDB);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Nahraje data ze zadané http adresy do zadaného streamu a stream poté zavře.
        /// </summary>
        /// <param name="urlFrom">zdroj př. "http://dms.example/dokument?JDocID=123"</param>
        /// <param name="streamForWrite">stream kam uložit data</param>
        public static void DownloadBytesToStream(string urlFrom, Stream streamForWrite)
        {
            Stream stream = null;
            try
            {
                HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(urlFrom);
                HttpWebResponse response = (HttpWebResponse)wr.GetResponse();
                stream = response.GetResponseStream();
                // Each call allocates a 16 MB buffer. Read may return fewer bytes than requested,
                // so only readAmount bytes are written each time, and the loop ends when Read
                // returns 0 at the end of the response.
                byte[] bytes = new byte[16777216]; //16 * 1024 * 1024
                int readAmount;
                while ((readAmount = stream.Read(bytes, 0, bytes.Length)) > 0)
                    streamForWrite.Write(bytes, 0, readAmount);
            }
            finally
            {
                // Both streams are closed even when the request or the copy throws, so the caller
                // must not use streamForWrite after this method returns.
                if (stream != null)
                    stream.Close();
                if (streamForWrite != null)
                    streamForWrite.Close();
            }
        }
        public static string Encrypt(string data)
        {
            // Creates a new Cipher on each call. Decrypt must use the same DMS query type to
            // reverse the output of Encrypt.
            Cipher cipher = new Cipher();
            return cipher.Encrypt(data, Cipher.DeCryptQueryTypeEnum.DMS);                       
        }

        public static string Decrypt(string data)
        {
            Cipher cipher = new Cipher();
            return cipher.Decrypt(data, Cipher.DeCryptQueryTypeEnum.DMS);                                    
        }

        /// <summary>
        /// Kategorie Seskupení
        /// </summary>
        public enum FulltextSearchRangeEnum
        {
            /// <summary>Přehled písemností</summary>
            cDokumentDMSPisemnost = 0,
            /// <summary>Přehled smluv</summary>
            cDokumentDMSSmlouva = 1,
            /// <summary>Přehled objednávek</summary>
            cDokumentDMSObjednavka = 2,
            /// <summary>Přehled přijatých faktur</summary>
            cDokumentDMSPrijataFaktura = 3,
            /// <summary>Přehled opisů</summary>
            cDokumentDMSOpis = 4,
        }

        /// <summary>
        /// Struktura pro stahování souboru
        /// </summary>
        [Serializable]
        public struct GetFileBack
        {
            /// <summary>Jméno souboru</summary>
            public string FileName;
            /// <summary>Buffer</summary>
            public byte[] Buffer;
        }


    }
}
