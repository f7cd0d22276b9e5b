using System;
using System.Linq;
using System.Text;

namespace CYVETO.MileRio.RD{
    /// <summary>
    /// Třída pro vytváření zprávy obsahující výsledek zpracování příkazu serverem.
    /// </summary>
    [Serializable]
    public class RDProtocol
    {
        private StringBuilder body = new StringBuilder();
        private Guid sessionId;
        private DateTime startTime;
        private DateTime endTime;
        private string header;
        private Exception error;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="sessionId">ID seance, které se tato zpráva týká</param>
        public RDProtocol(MileRio.DBGuid sessionId)
        {
            // The session id is kept as a Guid so the protocol can be serialized on its own.
            this.sessionId = sessionId.ToGuid();
        }

        /// <summary>
        /// Zaznamena čas začátku
        /// </summary>
        public void Start() {
            this.startTime = CYVETO.MileRio.Enviroment.ServerInfo.Now;
        }

        /// <summary>
        /// Zaznamena čas ukončení
        /// </summary>
        public void Stop()
        {
            this.endTime = CYVETO.MileRio.Enviroment.ServerInfo.Now;
        }

        /// <summary>
        /// Hlavička zprávy obsahující výsledek zpracování příkazu.
        /// </summary>
        public string Header
        {
            get { return this.header; }
            set
            {
                this.header = value;
            }
        }

        /// <summary>
        /// Výjimka ve které se skončilo.
        /// </summary>
        public Exception Error {
            get { return error; }
            set
            {
                error = value;
            }
        }

        /// <summary>
        /// Přidá text do hlášky
        /// </summary>
        public void Add(string s) {
            this.body.AppendLine(s);
        }

        /// <summary>
        /// Vygenerated text message
        /// </summary>
        public string Result
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// Textová podoba zprávy.
        /// </summary>
        public override string ToString()
        {
            StringBuilder res = new StringBuilder();

            // Header may be null; AppendLine then writes an empty line and the layout stays the
            // same.
            res.AppendLine(this.Header);
            res.AppendLine("Začátek v " + startTime.ToString("s"));
            res.AppendLine("===============================");
            res.Append(body);
            res.AppendLine("===============================");

            if (this.Error == null)
                res.Append("Úspěšně dokončeno v ");
            else
                res.Append("Skončeno chybou v ");

            // Stop() is expected after Start(); if either was never called the field stays
            // DateTime.MinValue, so the span can come out negative and is then shown with a sign.
            TimeSpan span = endTime - startTime;
            // The duration is shown as total hours, so a run of 26 hours prints as "26:00:00.00".
            TimeSpan absSpan = span.Duration();
            res.AppendLine(endTime.ToString("s") + " Celková doba " + (span < TimeSpan.Zero ? "-" : "") + ((long)absSpan.TotalHours).ToString("00") + absSpan.ToString(@"\:mm\:ss\.ff"));

            if (this.Error != null)
            {
                res.AppendLine("Chyba:");
                res.AppendLine(getEnvironmentInfo());
                // The exception chain is written last, after the environment lines.
                res.Append(ExceptionToString(this.Error));
            }

            return res.ToString();
        }
        #region private
        private string getEnvironmentInfo()
        {
            StringBuilder sb = new StringBuilder();

            // Any failure while reading the session is caught and written into the report, so
            // building the error text never throws from here.
            try
            {
                if (CYVETO.MileRio.Session.IsClient)
                {
                    DBString loginName = MileRio.Session.Current.LoginName;
                    sb.AppendLine("Login name: " + loginName.ToString());
                    DBString dbServerName = MileRio.Session.Current.DbServerName;
                    sb.AppendLine("DB Server Name: " + dbServerName.ToString());
                    DBString dbName = MileRio.Session.Current.DbName;
                    sb.AppendLine("DB Name: " + dbName.ToString());
                }
            }
            catch (Exception e1)
            {
                sb.AppendLine("Chyba při zjišťování vlastností prostředí pro report chyby:");
                sb.Append(ExceptionToString(e1));
                // The failure is also sent to the error log, tagged with this protocol's session
                // id.
                CYVETOError.ErrorLog(e1, null, CYVETO.MileRio.Enviroment.ServerInfo.Now, "RDProtocol", "", "", e1.GetType().ToString(), e1.Message,
                            (DBInt)(string)null, "-", "-", (DBGuid)this.sessionId, (DBString)"AvisMeServer", "-", -1);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Recurses through InnerException, so every nested exception adds its own message and
        /// stack trace.
        /// </summary>
        private StringBuilder ExceptionToString(Exception e)
        {
            StringBuilder str = new StringBuilder();

            str.AppendLine(e.Message);
            str.AppendLine("Call stack:");
            str.AppendLine(e.StackTrace);
            if (e.InnerException != null)
            {
                str.AppendLine("InnerException:");
                str.Append(this.ExceptionToString(e.InnerException));
            }
            return str;
        }

        #endregion
    }
}
