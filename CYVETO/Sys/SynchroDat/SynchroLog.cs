using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio;

namespace CYVETO.Sys.SynchroDat
{
    /// <summary>
    /// Data v logu
    /// </summary>
    [Serializable]
    public class SynchroLog
    {
        /// <summary>
        /// Type odchyceneho problemu
        /// </summary>
        public enum LogTypeEnum
        {
            /// <summary>
            /// Systemova chyba - nekriticka, uloha muze pokracovat
            /// </summary>
            SystemError = 0x0001,
            /// <summary>
            /// Chyba - nema vliv na ulozeni aktualni davky - uloha muze pokracovat
            /// </summary>
            Error = 0x0002,
            /// <summary>
            /// Chyba ukladani 
            /// </summary>
            SaveError = 0x0004,
            /// <summary>
            /// Oznameni o zmene behu uzivateli - zadne varovani
            /// </summary>
            Info = 0x0008,
            /// <summary>
            /// Oznameni o zmene behu Systemu - zadne varovani
            /// </summary>
            SystemInfo = 0x0010
        }

        /// <summary>
        /// Typ errroru ktery cini synchro jako odchycenej
        /// </summary>
        public LogTypeEnum LogType { get; set; }

        /// <summary>
        /// Chyba
        /// </summary>
        public Exception ExceptionErr { get; set; }

        /// <summary>
        /// Logovaci Zprava
        /// </summary>
        public string LogMessage { get; set; }

        /// <summary>
        /// Cas zaznamu
        /// </summary>
        public DateTimeOffset Timespan { get; private set; }

        /// <summary>
        /// Zalozi log
        /// </summary>
        /// <param name="logMessage"></param>
        /// <param name="logType"></param>
        /// <param name="error"></param>
        public SynchroLog(string logMessage, LogTypeEnum logType = LogTypeEnum.Info, Exception error = null)
        {
            // The timestamp is taken when the entry is constructed, not when the event happened;
            // GetLog orders entries by this value, so entries created in the same tick keep no
            // guaranteed order.
            this.ExceptionErr = error;
            this.LogMessage = logMessage;
            this.LogType = logType;
            this.Timespan = DateTimeOffset.Now;
        }

        /// <summary>
        /// Vrati retezec promene
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null LogMessage with no exception yields null; with an exception the concatenation
            // treats it as empty.
            string retVal = this.LogMessage;
            if (this.ExceptionErr != null)
            {
                retVal += string.Format(":\r\n{0}", this.ExceptionErr.Message.ToString());

                // Only one level of inner exception is appended; deeper causes are dropped from
                // the text.
                if (this.ExceptionErr.InnerException != null)
                    retVal += string.Format(" ({0})", this.ExceptionErr.InnerException.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Vrati log pomoci ToString bez zaznamu pro system (info o zacatku synchronizace ... atd)
        /// </summary>
        /// <param name="logs"></param>
        /// <returns></returns>
        public static string GetLog(List<SynchroLog> logs)
        {
            StringBuilder sb = new StringBuilder();
            // SystemInfo entries are filtered out so the user sees no start/stop bookkeeping;
            // every other type, including SystemError, is kept. A null logs list throws.
            foreach (SynchroLog log in logs.Where(p => p.LogType != LogTypeEnum.SystemInfo).OrderBy(p => p.Timespan))
            {
                sb.AppendLine(log.ToString());
                // A blank line separates entries, so each entry ends with two line breaks.
                sb.AppendLine();
            }

            string retVal = sb.ToString();

            return retVal;
        }

        /// <summary>
        /// vrati list chyb pro CYVETO framework exceptione a error managera
        /// </summary>
        /// <param name="logs"></param>
        /// <returns></returns>
        public static ExceptionCollection GetExceptionCollection(CYVETO.MileRio.DBGuid sID, IEnumerable<SynchroLog> logs)
        {
            ExceptionCollection exceptions = new ExceptionCollection();
            // Every entry becomes an exception, including Info and SystemInfo, with no filtering
            // by LogType; ExceptionErr may be null.
            foreach (SynchroLog log in logs)
            {
                exceptions.Add(new HromadnaZmenaException(log.LogMessage, log.ExceptionErr, sID));
            }

            return exceptions;
        }
    }
}
