/*
 * Appends formatted server-side and client-side call records to text log files, with one file per
 * role and ID derived from a single base path. Each public log method builds a block with the
 * current time, method name and data size, then picks its file through pridatDoUNC and appends the
 * block via log.
 */
using System;

namespace CYVETO.MileRio
{
    public class LogWcf
    {
        public string UNCPath {get;set;}
        public string ID { get; set; }
        public LogWcf(string ID, string uncPath)
        {
            UNCPath = uncPath;

            this.ID = ID;
        }
        /// <summary>
        /// Uses AvTrace.LogPathWcf as the base path when none is given.
        /// </summary>
        public LogWcf(string ID) : this (ID, CYVETO.Sys.AvTrace.LogPathWcf)
        {
        }
        public void ServerLog(string metoda, int pocetBytu, CYVETO.MileRio.CYVETODataProviders.Utils.CYVETODataProviderRequestParams parametr, bool stackTrace)
        {
            string text = "\r\n";
            text = text + "---- SERVER ----";
            text = text + "\r\n";
            text = text + DateTime.Now.ToLongTimeString();
            text = text + "\r\n";
            text = text + "Metoda: " + metoda;
            text = text + "\r\n\r\n";
            // A size of -1 means unknown and prints "N/A"; otherwise the value uses grouped
            // digits, such as 12345 shown as "12,345 B" under an English culture.
            text = text + "Velikost dat: " + (pocetBytu == -1 ? "N/A" : pocetBytu.ToString("n0") + " B");
            text = text + "\r\n";

            if (parametr != null)
            {
                text += "\r\nObjectName: " + parametr.ObjectName + "\r\n";
                text += "FullObjectName: " + parametr.FullObjectName + "\r\n";
            }

            // The trace is captured here, so it also lists ServerLog and its callers.
            text = text + (stackTrace ? "stacktrace: " + Environment.StackTrace : "");
            text = text + "\r\n";
            text = text + "--------------------------------------------------------------";
            log(pridatDoUNC("_server_" + ID), text);
        }
        public void ClientLog(string metoda, int pocetBytu, int pocetTotalBytu, bool stackTrace)
        {
            string text = "\r\n\r\n\r\n";
            text = text + "---- CLIENT ----";
            text = text + "\r\n";
            text = text + DateTime.Now.ToLongTimeString();
            text = text + "\r\n";
            text = text + "Metoda: " + metoda;
            text = text + "\r\n\r\n";
            text = text + "Velikost dat: " + pocetBytu.ToString("n0") + " B";
            // Integer division truncates, so 2999 total bytes reports as 2 kB.
            text = text + "\r\nCelkem staženo: " + (pocetTotalBytu / 1000).ToString("n0") + " kB";
            text = text + "\r\n\r\n";
            text = text + (stackTrace ? "stacktrace: " + Environment.StackTrace : "");
            text = text + "\r\n";
            text = text + "--------------------------------------------------------------";
            log(pridatDoUNC("_client_" + ID), text);
        }

        private void log(string uncPath, string text)
        {
            System.IO.File.AppendAllText(uncPath, text);
        }
        private string pridatDoUNC(string text)
        {
            // The tag goes before the last dot, so "wcf.txt" with ID "A" becomes
            // "wcf_server_A.txt". With no dot, every role and ID writes to the unchanged base
            // file.
            int pozice = UNCPath.LastIndexOf('.');
            if (pozice != -1)
                return UNCPath.Insert(pozice, text);
            else
                return UNCPath;
        }
    }
}
