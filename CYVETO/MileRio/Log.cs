using System;
using System.IO;

namespace CYVETO.MileRio
{
    /// <summary>Log of session changes (set by the LogujOdhlasovani switch of AvTrace).</summary>
    public static class Log
    {
        private static readonly object zamek = new object();

        /// <summary>Appends one line (time, session, the formatted text) to the file in the folder when logging of sign-outs is on.</summary>
        public static void LogujOdhlasovaniSID(DBGuid sessionId, string adresar, string soubor, string format, params object[] args)
        {
            if (!Enviroment.LogujOdhlasovani)
                return;
            string radek = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + (sessionId.IsNull ? "null" : sessionId.ToString()) + " " + string.Format(format, args);
            lock (zamek)
                File.AppendAllText(Path.Combine(adresar, soubor), radek + Environment.NewLine);
        }
    }
}
