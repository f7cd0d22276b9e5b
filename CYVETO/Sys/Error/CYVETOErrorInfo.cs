/*
 * Gathers everything known about one caught exception: session, login, agenda, SQL details and
 * display or logging flags. It can turn that information into a database log record (ErrorLog) or
 * a text report file (SaveErrorFile). The call stack is parsed by MakeStackArray into the static
 * Stack array, which all instances share and each parse replaces. ZpracovaniCallStack, FillStack,
 * ErrorLog and SaveErrorFile read that array, so the stack must be parsed for the current
 * exception before they run. Line has to be assigned before ProcName, because the ProcName setter
 * copies Line into the stored name at the moment it is set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using CYVETO.MileRio;
using System.Net;
using CYVETO.MileRio.Exceptions;
using System.ServiceModel;
using CYVETO.MileRio.CYVETODataProviders;

namespace CYVETO.Sys.Error
{
    /// <summary>
    /// Mostly a bag of settable properties. Its behaviour lives in the computed getters
    /// (AgendaCaption, Typ, DateOfError, SQLCMD, VerzeApl) and in the stack, logging and report
    /// methods further down.
    /// </summary>
    public class CYVETOErrorInfo
    {
        #region Declarations

        /// <summary>
        /// The array has three rows and one column per parsed text segment. Row 0 holds the
        /// procedure, row 1 the file path, and row 2 the line number, or "-" when there is none.
        /// Because it is static, a parse made for one error overwrites the result of any earlier
        /// one.
        /// </summary>
        public static string[,] Stack;   // uchovává obsah call stack (aktuální exception)
        private bool messageBox = false;
        private bool modalni = false;
        private ErrorInfoType errorType;
        private string[] exData;
        private bool isMultiError;
        private bool zmenPopisek;
        private bool logovat;
        private bool zobrazit = true;
        private bool osetreno = false;
        private bool logSuccess = false;
        private int lifeTime;
        /// <summary>
        /// Only the constructor sets this field, since the property has no setter. It is passed to
        /// the last-SQL-command proxy call and to the log record.
        /// </summary>
        private MileRio.DBGuid sessionId;
        private Exception exception;
        private DBString loginName;
        private string windowText = "";
        private string textProHlavicku = "";
        private string textProOdeslani = "";
        private string errorClass;
        private string line;
        private string port;          // port, kom port apod.
        private string sqlProcName = "";
        private string sqlMsgNumber;
        private int sqlLineNumber;
        private string sqlServer = "";
        private int spid;
        private string messageProOnlyInformationException;
        private PraAgenda agenda;
        private string agendaCaption = "";
        private string cestaKSouboruPrilohy;
        private string verzeApl;
        private bool poZavreniOknaVymazatSoubPrilohy;                  // URČENO PRO PŘÍPAD, KDY SI CHCEME NECHAT SMAZAT SOUBOR PŘÍLOHY AŽ PO ZAVŘENÍ OKNA CHYBY
        private string errorMessage = "";
        private string procName = "";

        #endregion

        #region Public Properties
        // Info o chybě
        public ErrorInfoType ErrorType
        {
            get
            {
                return errorType;
            }
            set
            {
                errorType = value;
            }
        }

        public string[] ExData
        {
            get
            {
                return exData;
            }
            set
            {
                exData = value;
            }
        }

        public bool IsMultiError
        {
            get
            {
                return isMultiError;
            }
            set
            {
                isMultiError = value;
            }
        }

        public bool MessageBox
        {
            get
            {
                return messageBox;
            }
            set
            {
                messageBox = value;
            }
        }

        public bool Modalni
        {
            get
            {
                return modalni;
            }
            set
            {
                modalni = value;
            }
        }

        public bool ZmenPopisek
        {
            get
            {
                return zmenPopisek;
            }
            set
            {
                zmenPopisek = value;
            }
        }

        // Management chyby
        public bool Logovat
        {
            get
            {
                return logovat;
            }
            set
            {
                logovat = value;
            }
        }

        public bool Zobrazit
        {
            get
            {
                return zobrazit;
            }
            set
            {
                zobrazit = value;
            }
        }

        public bool Osetreno
        {
            get
            {
                return osetreno;
            }
            set
            {
                osetreno = value;
            }
        }

        public bool LogSuccess
        {
            get
            {
                return logSuccess;
            }
            set
            {
                logSuccess = value;
            }
        }

        public int LifeTime
        {
            get
            {
                return lifeTime;
            }
            set
            {
                lifeTime = value;
            }
        }

        public MileRio.DBGuid SessionId
        {
            get
            {
                return this.sessionId;
            }
        }

        public System.Exception Exception
        {
            get
            {
                return exception;
            }
            set
            {
                exception = value;
            }
        }

        public MileRio.DBString LoginName
        {
            get
            {
                return loginName;
            }
            set
            {
                loginName = value;
            }
        }

        public string WindowText
        {
            get
            {
                return windowText;
            }
            set
            {
                windowText = value;
            }
        }

        public string TextProHlavicku
        {
            get
            {
                return textProHlavicku;
            }
            set
            {
                textProHlavicku = value;
            }
        }

        public string TextProOdeslani
        {
            get
            {
                return textProOdeslani;
            }
            set
            {
                textProOdeslani = value;
            }
        }

        // Info pro upresneni mista chyby
        public string ErrorClass
        {
            get
            {
                return errorClass;
            }
            set
            {
                errorClass = value;
            }
        }

        public string Line
        {
            get
            {
                return line;
            }
            set
            {
                line = value;
            }
        }

        public string Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        // Info o definitivni chybe v SQL serveru
        public string SQLProcName
        {
            get
            {
                return sqlProcName;
            }
            set
            {
                sqlProcName = value;
            }
        }

        public string SQLMsgNumber
        {
            get
            {
                return sqlMsgNumber;
            }
            set
            {
                sqlMsgNumber = value;
            }
        }

        public int SQLLineNumber
        {
            get
            {
                return sqlLineNumber;
            }
            set
            {
                sqlLineNumber = value;
            }
        }

        public string SQLServer
        {
            get
            {
                return sqlServer;
            }
            set
            {
                sqlServer = value;
            }
        }

        public int SPID
        {
            get
            {
                return spid;
            }
            set
            {
                spid = value;
            }
        }

        public string MessageProOnlyInformationException
        {
            get
            {
                return messageProOnlyInformationException;
            }
            set
            {
                messageProOnlyInformationException = value;
            }
        }

        public MileRio.PraAgenda Agenda
        {
            get
            {
                return agenda;
            }
            set
            {
                agenda = value;
            }
        }

        public string AgendaCaption
        {
            get
            {
                // Copies the agenda's heading into the field whenever it is non-empty. After one
                // successful copy, the last heading stays returned even if Agenda is later set to
                // null.
                if (Agenda != null && !string.IsNullOrEmpty(Agenda.NadpisNadAgendou)) agendaCaption = Agenda.NadpisNadAgendou;
                return agendaCaption;
            }
        }

        public string CestakSouboruPrilohy
        {
            get
            {
                return cestaKSouboruPrilohy;
            }
            set
            {
                cestaKSouboruPrilohy = value;
            }
        }

        // URČENO PRO PŘÍPAD, KDY SI CHCEME NECHAT SMAZAT SOUBOR PŘÍLOHY AŽ PO ZAVŘENÍ OKNA CHYBY
        public bool PoZavreniOknaVymazatSoubPrilohy
        {
            get
            {
                return poZavreniOknaVymazatSoubPrilohy;
            }
            set
            {
                poZavreniOknaVymazatSoubPrilohy = value;
            }
        }

        // Jiné
        public Type TypeOfException
        {
            get
            {
                // Exception must be set, because GetType is called on it directly.
                Type informObject = Exception.GetType();
                return informObject;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        public string Typ
        {
            get
            {
                string exceptionType = "";
                // A CrystalReportException reports its own TypeException value. Every other
                // exception reports its runtime type name.
                if (this.Exception is CrystalReportException) exceptionType = ((CrystalReportException)Exception).TypeException.ToString();
                else exceptionType = TypeOfException.ToString();
                return exceptionType;
            }
        }

        public DateTime DateOfError
        {
            get
            {
                DateTime time; ;

                // Prefers the server clock and falls back to the local clock if reading the server
                // time throws anything. The value is fetched again on every read, so two reads can
                // differ.
                try
                {
                    time = Enviroment.ServerInfo.Now;
                }
                catch (Exception)
                {
                    time = DateTime.Now;
                }
                return time;
            }
        }

        public string ProcName
        {
            get
            {
                return procName;
            }
            set
            {
                // Uses whatever Line holds at the moment of assignment. For example, with Line
                // "42", setting "Foo" stores "line: 42 Foo", and with an empty Line it stores
                // "Foo" unchanged.
                if (string.IsNullOrEmpty(this.Line))
                {
                    procName = value;
                }
                else
                {
                    procName = "line: " + this.Line + " " + value;
                }
            }
        }

        public MileRio.DBString SQLCMD
        {
            get
            {
                string retVal = "Nepodařilo se zjistit poslední dotaz do databáze.";

                // Each read calls the proxy again with this session's id. If that call throws, the
                // getter returns the explanatory Czech text with the exception message appended
                // instead of throwing.
                try
                {
                    retVal = MileRio.CYVETODataProviders.CYVETODataProviderSingl_Proxy.GetLastExecErrorSqlCommand(sessionId);

                }
                catch (Exception ex)
                {
                    retVal = "Nepodařilo se zjistit poslední dotaz do databáze: " + ex.Message;
                }
                return (MileRio.DBString)retVal;
            }
        }

        public string VerzeApl
        {
            get
            {
                // Computed once and cached, unless the application runs without a database, in
                // which case it stays null. The database version, when non-empty, is appended in
                // parentheses after two spaces, e.g. "A  (B)".
                if (!AvTrace.BezimBezDatabaze && verzeApl == null)
                {
                    verzeApl = VersionInfo.Aplikace;
                    string databaze = VersionInfo.Databaze();
                    if (databaze != null && databaze != "") verzeApl = verzeApl + "  (" + databaze + ")";
                }
                return verzeApl;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Zobrazit keeps its default true and MessageBox its default false, because the
        /// constructor does not set them. Stack fields such as ErrorClass, Line and ProcName stay
        /// empty until ZpracovaniCallStack runs.
        /// </summary>
        public CYVETOErrorInfo(Exception ex, MileRio.DBGuid sessionId, MileRio.DBString loginName, object agenda, bool modalni, int lifeTime, bool logovat, bool isMultiError, bool zmenPopisek)
        {
            this.Exception = ex;
            this.sessionId = sessionId;
            this.LoginName = loginName;
            // The agenda arrives as object; any value that is not a PraAgenda, including null,
            // leaves Agenda null.
            this.Agenda = agenda is PraAgenda ? (PraAgenda)agenda : null;
            ZmenPopisek = zmenPopisek;
            Logovat = logovat;
            Modalni = modalni;
            LifeTime = lifeTime;
            IsMultiError = isMultiError;
        }

        public bool IsTypeOf(Type exType)
        {
            // Compares the exact runtime type, so a subclass of exType does not match.
            return TypeOfException == exType;
        }

        #endregion

        #region Veřejné Metody

        /// <summary>
        /// A null or empty string takes the placeholder path in vratStackArray, which yields one
        /// empty column.
        /// </summary>
        public static string[,] MakeStackArray(string StackTrace)
        {
            bool bExistsStackTrace = false;
            if (null != StackTrace) if (StackTrace.Length > 0) bExistsStackTrace = true;
            return vratStackArray(StackTrace, bExistsStackTrace);
        }

        /// <summary>
        /// A null exception, or one with a null or empty StackTrace, gets the same one-column
        /// placeholder.
        /// </summary>
        public static string[,] MakeStackArray(Exception ex)
        {
            bool bExistsStackTrace = true;
            if (null == ex)
                bExistsStackTrace = false;
            else
            {
                if (null == ex.StackTrace)
                    bExistsStackTrace = false;
                else
                {
                    if (ex.StackTrace.Length == 0)
                        bExistsStackTrace = false;
                }
            }
            return vratStackArray(ex != null ? ex.StackTrace : null, bExistsStackTrace);
        }

        /// <summary>
        /// Both MakeStackArray overloads end here. The method stores its result in the static Stack
        /// as well as returning it, so callers that ignore the return value still see the new
        /// array.
        /// </summary>
        private static string[,] vratStackArray(string stackTrace, bool bExistsStackTrace)
        {
            if (bExistsStackTrace)
            {
                // START POKUD CHYBA PŘIŠLA Z KLIENTA (TJ. ZACHYTIT CHYBU ZE STRANY KLIENTA). PŘIDÁME DO CALL STACKU PŘÍSLUŠNOU ČÁST CALL STACKU KU DOPLNĚNÍ CHYBY NA SERVERU.
                /*
                 * POKUD TRACESTACK OBSAHUJE "CYVETO.MileRio.CallProcedure.Invoke" TAK PŘIDÁME TEXT Z POMOCNAXBAP.STACKTRACEFROMPROXY (STRANA SERVERU - INFORMACE O CHYBĚ)
                 */

                if (stackTrace.Contains("CYVETO.MileRio.CallProcedure.Invoke"))
                {
                    // When the client trace passed through CallProcedure.Invoke, the server-side
                    // trace kept in PomocnaXBAP is placed in front. The "~~~" separator splits
                    // into empty segments, and later readers skip those as rows with no procedure.
                    if(PomocnaXBAP.StackTraceFromProxy != null && PomocnaXBAP.StackTraceFromProxy!=string.Empty)
                    {
                        stackTrace = PomocnaXBAP.StackTraceFromProxy + "~~~" + stackTrace;
                    }
                }
                // STOP
                stackTrace = stackTrace.Replace(" at ", "~");
                stackTrace = stackTrace.Replace(" in ", "#");
                stackTrace = stackTrace.Replace(":line ", "#");

                string[] fully = stackTrace.Split(Convert.ToChar("~"));
                Stack = new string[3, fully.Length];

                for (int i = 0; i < fully.Length; i++)
                {
                    string[] dil = fully[i].Split(Convert.ToChar("#"));
                    // A frame with no file information has one part, so its file is "" and its
                    // line "-". A frame with a file but no line number has two parts.
                    if (dil.Length == 1)
                    {
                        Stack[0, i] = dil[0].Trim();
                        Stack[1, i] = "";
                        Stack[2, i] = "-";
                    }
                    if (dil.Length == 2)
                    {
                        Stack[0, i] = dil[0].Trim();
                        Stack[1, i] = dil[1].Trim();
                        Stack[2, i] = "-";
                    }
                    if (dil.Length == 3)
                    {
                        Stack[0, i] = dil[0].Trim();
                        Stack[1, i] = dil[1].Trim();
                        Stack[2, i] = dil[2].Trim();
                    }
                }
                return Stack;
            }
            else
            {
                // The single empty column lets callers that index the last column, such as
                // ZpracovaniCallStack, still work. ErrorClass, Line and ProcName then become empty
                // strings.
                Stack = new string[3, 1];
                Stack[0, 0] = "";
                Stack[1, 0] = "";
                Stack[2, 0] = "";
                return Stack;
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when the exception carries no Data entries. Each entry
        /// is formatted as "[key]=value" in the dictionary's enumeration order.
        /// </summary>
        public static string[] VratExceptionDataArray(Exception ex)
        {
            string[] data = null;
            if (ex.Data.Keys.Count > 0)
            {
                data = new string[ex.Data.Keys.Count];
                int i = 0;
                foreach (DictionaryEntry entry in ex.Data)
                {
                    data[i] = "[" + entry.Key + "]=" + entry.Value;
                    ++i;
                }

            }
            return data;
        }

        /// <summary>
        /// Fills ErrorClass, Line and ProcName from the last parsed column, and also replaces the
        /// static Stack. A CrystalReportException is parsed from its NewStackTrace text instead of
        /// the runtime stack trace.
        /// </summary>
        public static void ZpracovaniCallStack(CYVETOErrorInfo errorInfo)
        {
            string[,] stack;
            if (errorInfo.Exception is CrystalReportException) stack = MakeStackArray(((CrystalReportException)errorInfo.Exception).NewStackTrace);
            else stack = MakeStackArray(errorInfo.Exception);

            // The last column is the final segment of the trace, which is the outermost frame of
            // the client trace, since frames are listed innermost first.
            errorInfo.ErrorClass = stack[1, stack.GetLength(1) - 1].ToString();
            // Keeps only the text after the last backslash: "C:\x\F.cs" becomes "F.cs". With no
            // backslash, LastIndexOf returns -1 and the whole string is kept.
            errorInfo.ErrorClass = errorInfo.ErrorClass.Substring((errorInfo.ErrorClass.LastIndexOf(@"\") + 1), (errorInfo.ErrorClass.Length - errorInfo.ErrorClass.LastIndexOf(@"\") - 1));
            // Line is set before ProcName on purpose, so the ProcName setter can prefix it.
            errorInfo.Line = stack[2, stack.GetLength(1) - 1].ToString();
            errorInfo.ProcName = stack[0, stack.GetLength(1) - 1].ToString();
        }

        #endregion

        #region Neveřejné Metody

        /// <summary>
        /// Unlike VratExceptionDataArray, this returns a single newline-separated string, and ""
        /// when there is no data. ErrorLog appends it to the logged call stack.
        /// </summary>
        private static string vratExceptionData(Exception ex)
        {
            string data = "";
            if (ex.Data.Keys.Count > 0)
            {
                foreach (DictionaryEntry entry in ex.Data)
                {
                    data = data + "[" + entry.Key.ToString() + "]=" + entry.Value.ToString() + "\n";
                }

            }
            return data;
        }

        /// <summary>
        /// Starts from the plain exception message. A WebException is replaced by the formatted web
        /// details. A communication-side exception whose inner exception is a WebException becomes
        /// a "Globální chyba" header line plus the inner web details, each preceded by a newline.
        /// </summary>
        public string VratExceptionEnhancedErrMsg()
        {
            string sText = Exception.Message;
            if (Exception is WebException)
            {
                sText = VratWebExceptionErrorMsg((WebException)Exception);

            }
            // This check runs after the WebException branch and, when it matches, overwrites
            // whatever that branch produced.
            if (JeToExceptionProblemProtistrany(Exception))
            {
                if (Exception.InnerException != null && Exception.InnerException is WebException)
                {
                    string sNadtitulek = String.Format("Globální chyba: {0}", Exception.Message);
                    string sTextVoln = "\n" + VratWebExceptionErrorMsg((WebException)Exception.InnerException);
                    sText = "\n" + sNadtitulek + sTextVoln;
                }
            }
            return sText;
        }

        /// <summary>
        /// Always starts with the message line. Non-protocol failures then add only the status
        /// name. Protocol errors add details from the HTTP response when one exists.
        /// </summary>
        public static string VratWebExceptionErrorMsg(WebException ex)
        {
            StringBuilder sbText = new StringBuilder();
            sbText.AppendLine(String.Format("Zpráva: {0}", ex.Message.ToString()));
            if (ex.Status != WebExceptionStatus.ProtocolError)
            {
                sbText.AppendLine(String.Format("Typ chyby: {0}", ex.Status.ToString()));
            }
            else
            {
                HttpWebResponse response = (HttpWebResponse)ex.Response;
                if (response != null)
                {
                    // Writes both the numeric code and the enum name, e.g. "404 / NotFound". The
                    // description line is added only when it differs from that enum name.
                    string sKodChyby = ((int)response.StatusCode).ToString();
                    sbText.AppendLine(String.Format("Kód chyby: {0} / {1}", sKodChyby, response.StatusCode));
                    if (response.StatusDescription != response.StatusCode.ToString())
                    {
                        sbText.AppendLine(String.Format("Další informace: {0}", response.StatusDescription));
                    }
                    sbText.AppendLine(String.Format("Vzdálená strana: '{0}'", response.ResponseUri.ToString()));
                }
            }
            return sbText.ToString();
        }

        /// <summary>
        /// Uses is-checks, so exceptions derived from any listed WCF type also count as a problem
        /// on the remote side.
        /// </summary>
        public static bool JeToExceptionProblemProtistrany(Exception ex)
        {
            bool jeToTaExc = false;
            if (ex is CommunicationException || ex is AddressAccessDeniedException || ex is EndpointNotFoundException)
            {
                jeToTaExc = true;
            }
            else if (ex is ServerTooBusyException)
            {
                jeToTaExc = true;
            }
            return jeToTaExc;
        }

        /// <summary>
        /// Reads the static Stack as it stands, so it must already be parsed for this exception,
        /// for example by ZpracovaniCallStack. It also overwrites the ExData field with the current
        /// exception's data.
        /// </summary>
        public string[] FillStack()
        {
            string[] stackString = null;
            exData = VratExceptionDataArray(Exception);

            // Size is one header line, one line per stack column and one line per data entry. With
            // 2 columns and 1 data entry, that gives 4 elements.
            if (exData != null) stackString = new string[Stack.GetLength(1) + 1 + exData.Length];
            else stackString = new string[Stack.GetLength(1) + 1];
            stackString[0] = "[Line] [Procedure] [Class]";

            int ii = 1;
            // Unlike ErrorLog and SaveErrorFile, this loop keeps columns whose procedure is empty,
            // such as the leading empty split segment.
            for (int i = 0; i < Stack.GetLength(1); i++)
            {
                stackString[ii] = Stack[2, i] + " " + Stack[0, i] + " " + Stack[1, i];
                ii++;
            }

            if (exData != null)
            {
                for (int i = 0; i < exData.Length; i++)
                {
                    stackString[ii] = exData[i];
                    ii++;
                }
            }

            return stackString;
        }

        /// <summary>
        /// Returns the value from ClientSave, or "" when logging is skipped. Logging happens only
        /// when a database is available, Logovat is true and the test database is not in use. A
        /// skipped call leaves LogSuccess unchanged.
        /// </summary>
        public string ErrorLog()
        {
            string version = "";

            if (!AvTrace.BezimBezDatabaze && Logovat && !AvTrace.TestujuAppleDatabazi)
            {
                try
                {
                    cErrorLog error = new cErrorLog(this.SessionId);
                    error.ErrorDateTime = (DBDateTime)DateOfError;
                    // Single quotes are doubled in text fields throughout, the usual way to write
                    // a literal quote inside an SQL string.
                    error.PCName = (DBString)Environment.MachineName.Replace("'", "''");
                    error.OsVersion = (DBString)(Environment.OSVersion.ToString() + " " + System.Globalization.CultureInfo.CurrentCulture.DisplayName.ToString());
                    if (!this.LoginName.IsNull) error.UserName = this.LoginName.Replace((DBString)"'", (DBString)"''");
                    else error.UserName = (DBString)"";

                    if (this.Agenda != null) error.Agenda = (DBString)this.Agenda.NadpisNadAgendou;
                    else error.Agenda = (DBString)"";

                    error.ClassName = (DBString)this.ErrorClass.Replace("'", "''");

                    if (!string.IsNullOrEmpty(this.ProcName)) error.ProcName = (DBString)this.ProcName.Replace("'", "''");
                    else error.ProcName = (DBString)" ";

                    // An empty Line is logged as -1.
                    if (!string.IsNullOrEmpty(this.Line)) error.Line = (DBInt)this.Line;
                    else error.Line = (DBInt)(-1);

                    // Compares the server id returned by the proxy with the id stored in the
                    // current session.
                    string sGuidPrijmaText = CYVETO.MileRio.cServerGuid_Proxy.GetCurrentID();
                    string sLokalniGuidPrimo = Guid.NewGuid().ToString();
                    try
                    {
                        // If the session id cannot be read, the fresh random GUID stays, so the
                        // comparison fails and the restart note is added.
                        sLokalniGuidPrimo = CYVETO.MileRio.Session.Current.ServerID.ToString();
                    }
                    catch { }

                    // These notes are appended to ErrorMessage itself, so calling ErrorLog twice
                    // appends them twice. The restart note is not added when ProcName is exactly
                    // "ExecSablonaGS".
                    if (!sGuidPrijmaText.Equals(sLokalniGuidPrimo)) if (this.ProcName != "ExecSablonaGS") this.ErrorMessage = this.ErrorMessage + " (Server byl pravděpodobně restartován)";
                    // The note appears only when application shutdown was requested before now.
                    if (Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now)
                        ErrorMessage = ErrorMessage + " [aplikace se ukončuje, čas požadavku na ukončení: " + Enviroment.ZaviraniAplikaceZahajeno.ToString() + "]";
                    error.ErrorType = (DBString)this.Typ.Replace("'", "''");
                    error.ErrorMessage = (DBString)this.ErrorMessage.Replace("'", "''");

                    DBString stack = (DBString)" ";
                    // The return value can be ignored here, because MakeStackArray also stores its
                    // result in the static Stack that the loop below reads.
                    if (null == Stack) MakeStackArray(Exception);
                    for (int i = 0; i < Stack.GetLength(1); i++)
                    {
                        // Rows with an empty procedure are skipped, which drops the empty segments
                        // produced by splitting.
                        if (null != Stack[0, i].ToString()) if (Stack[0, i].ToString().Length != 0) stack += (DBString)(Stack[2, i] + " " + Stack[0, i] + " " + Stack[1, i] + "\n");
                    }
                    error.CallStack = stack.Replace((DBString)"'", (DBString)"''");
                    // The exception-data section is appended after the quote doubling applied to
                    // the stack lines above.
                    error.CallStack += (DBString)("\nException data:\n" + vratExceptionData(Exception));
                    error.SqlMessageNumber = (DBInt)this.SQLMsgNumber;
                    error.SqlLineNumber = (DBInt)this.SQLLineNumber;
                    error.SqlServer = (DBString)this.SQLServer.Replace("'", "''");
                    error.Port = (DBString)this.Port;
                    error.SqlProcName = (DBString)this.SQLProcName.Replace("'", "''");
                    error.Session_ID = this.SessionId;

                    // SQLProcName starts as "" rather than null, so this block runs unless a
                    // caller explicitly sets it to null. SQLCMD is read here, which triggers
                    // another proxy call.
                    if (this.SQLProcName != null)
                    {
                        error.SPID = (DBInt)this.SPID;
                        // Quotes in the SQL command are replaced with "^" rather than doubled.
                        if (!this.SQLCMD.IsNull) error.SqlCommand = (DBString)this.SQLCMD.ToString().Replace("'", "^");
                    }
                    // LogSuccess becomes true only when ClientSave returns without throwing.
                    version = error.ClientSave();
                    this.LogSuccess = true;
                }
                catch
                {
                    // Any exception while building or saving the record is swallowed, and only
                    // LogSuccess records the failure.
                    this.LogSuccess = false;
                }
                finally
                {
                    // The note is appended to WindowText on every failed attempt.
                    if (!this.LogSuccess) this.WindowText = this.WindowText + @" - chybu nelze zalogovat.";
                }
            }
            return version;
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file of that name. oddelovac is inserted between
        /// labels and values. kam values "mail" and "file" change only the padding of some lines.
        /// </summary>
        public void SaveErrorFile(string oddelovac, string kam, string errorFileName)
        {
            // Reads the static Stack and the ExData field, so both must already describe this
            // exception, for example after ZpracovaniCallStack and FillStack.
            using (StreamWriter errorFile = new StreamWriter(new FileStream(errorFileName, FileMode.Create)))
            {

                string username = this.LoginName.IsNull ? "Nezalogován" : this.LoginName.ToString();
                string machine = Environment.MachineName != null ? Environment.MachineName.ToString() : "";

                errorFile.WriteLine("Čas chyby:" + oddelovac + DateOfError.ToString());
                if (Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now) errorFile.WriteLine("Čas požadavku na ukončení aplikace:" + oddelovac + Enviroment.ZaviraniAplikaceZahajeno.ToString());
                errorFile.WriteLine("Počítač/uživatel:" + oddelovac + machine.ToUpper() + @"/" + username.ToUpper());
                errorFile.WriteLine("Port:" + oddelovac + this.Port);
                errorFile.WriteLine("SQL server:" + oddelovac + this.SQLServer);
                errorFile.WriteLine("OS: " + oddelovac + Environment.OSVersion.ToString() + " " + System.Globalization.CultureInfo.CurrentCulture.DisplayName.ToString());
                errorFile.WriteLine("");

                // The "mail" layout repeats the separator three times, while other targets use two
                // separators plus spaces.
                if (kam == "mail") errorFile.WriteLine("Agenda:" + oddelovac + oddelovac + oddelovac + this.ErrorClass);
                else errorFile.WriteLine("Agenda:" + oddelovac + oddelovac + @"  " + this.ErrorClass);

                if (kam == "mail") errorFile.WriteLine("Class:" + oddelovac + oddelovac + oddelovac + "   " + this.ErrorClass);
                else errorFile.WriteLine("Class:" + oddelovac + oddelovac + @"  " + this.ErrorClass);

                errorFile.WriteLine("Procedure:" + oddelovac + "  " + this.ProcName);
                errorFile.WriteLine("Session:" + oddelovac + oddelovac + "  " + this.SessionId.ToString());

                // Reading VerzeApl may query version information the first time it is called.
                if (kam == "file") errorFile.WriteLine("Verze apl.:" + oddelovac + oddelovac + "  " + this.VerzeApl);
                else errorFile.WriteLine("Verze apl.:" + oddelovac + "  " + this.VerzeApl);

                errorFile.WriteLine("");
                if (this.TextProHlavicku != null) errorFile.WriteLine(this.TextProHlavicku);
                errorFile.WriteLine("");

                errorFile.WriteLine("Exception: ");

                errorFile.WriteLine(oddelovac + "Exception type: " + this.TypeOfException);

                // Same server-id comparison as in ErrorLog, but the session id is read here
                // without a try block.
                string sGuidPrijmaText = CYVETO.MileRio.cServerGuid_Proxy.GetCurrentID();
                string sLokalniGuidPrimo = CYVETO.MileRio.Session.Current.ServerID.ToString();
                string exceptionBody = "";

                if (this.Exception is System.Data.SqlClient.SqlException)
                {
                    // SQL error number 217 gets the fixed recursion-limit text written in this
                    // code. The procedure name is included when the exception reports one.
                    if (((System.Data.SqlClient.SqlException)this.Exception).Number == 217)
                    {
                        string sProc = ((System.Data.SqlClient.SqlException)this.Exception).Procedure;
                        if (sProc != null) exceptionBody = oddelovac + "Exception body: Chyba SQL, rekursivní volání funkce " + sProc + " překročilo povolený limit.";
                        else exceptionBody = oddelovac + "Exception body: Chyba SQL, rekursivní volání funkce překročilo povolený limit.";
                    }
                    else
                    {
                        if (!sGuidPrijmaText.Equals(sLokalniGuidPrimo)) exceptionBody = oddelovac + "Exception body: " + this.Exception.Message.ToString() + " (Server byl pravděpodobně restartován)";
                        else exceptionBody = oddelovac + "Exception body: " + this.Exception.Message.ToString();
                    }
                }
                else if (this.Exception is IndexOutOfRangeException && this.Exception.Source.Equals("System.Data") && this.Exception.Message.IndexOf("There is no row at position") > -1)
                {
                    exceptionBody = oddelovac + "Exception body: Požadovaný záznam nebyl nalezen.( " + this.Exception.Message + " )";
                }
                else if (this.Exception is CrystalReportException)
                {
                    // A CrystalReportException is reported with its NewMessage, and no restart
                    // note is added.
                    exceptionBody = oddelovac + "Exception body: " + ((CrystalReportException)this.Exception).NewMessage.ToString();
                }
                else
                {
                    if (!sGuidPrijmaText.Equals(sLokalniGuidPrimo)) exceptionBody = oddelovac + "Exception body: " + this.Exception.Message.ToString() + " (Server byl pravděpodobně restartován)";
                    else exceptionBody = oddelovac + "Exception body: " + this.Exception.Message.ToString();
                }

                // Every branch above produces a non-empty body.
                if (exceptionBody != null && exceptionBody != "") errorFile.WriteLine(exceptionBody);

                errorFile.WriteLine(oddelovac + "Exception call stack: ");
                errorFile.WriteLine(oddelovac + " [Line]" + oddelovac + "[Procedure]" + oddelovac + "[Class]");
                // As in ErrorLog, rows with an empty procedure are skipped, and each row is
                // written as line, procedure and class path separated by oddelovac.
                for (int i = 0; i < Stack.GetLength(1); i++)
                {
                    if (null != Stack[0, i].ToString()) if (Stack[0, i].ToString().Length != 0) errorFile.WriteLine(oddelovac + " " + Stack[2, i] + oddelovac + Stack[0, i] + oddelovac + Stack[1, i]);
                }
                if (this.ExData != null)
                {
                    errorFile.WriteLine(oddelovac + "Exception data: ");
                    for (int i = 0; i < this.ExData.Length; i++) errorFile.WriteLine(oddelovac + this.ExData[i]);
                }

                // The SQL block has the same null condition as in ErrorLog and reads SQLCMD, which
                // makes one or two more proxy calls.
                if (this.SQLProcName != null)
                {
                    errorFile.WriteLine("");
                    errorFile.WriteLine(oddelovac + "Exception other source: ");

                    errorFile.WriteLine(oddelovac + oddelovac + @"SPID" + oddelovac + this.SPID.ToString());
                    if (this.SQLCMD.IsNull) errorFile.WriteLine(oddelovac + oddelovac + @"SQL cmd" + oddelovac + " - nezjištěn");
                    else errorFile.WriteLine(oddelovac + oddelovac + @"SQL cmd" + oddelovac + this.SQLCMD.ToString());
                    errorFile.WriteLine(oddelovac + oddelovac + @"SQL procedure" + oddelovac + this.SQLProcName);
                    errorFile.WriteLine(oddelovac + oddelovac + @"SQL err.message" + oddelovac + this.SQLMsgNumber);
                    errorFile.WriteLine(oddelovac + oddelovac + @"SQL line number" + oddelovac + this.SQLLineNumber.ToString());
                }

                errorFile.WriteLine("");
                errorFile.WriteLine("Informace:");
                // TextProHlavicku is written a second time here, under "Informace", even though it
                // already appears near the top of the report.
                errorFile.WriteLine(this.TextProHlavicku);
                errorFile.WriteLine("");

                errorFile.Close();
            }
        }
        #endregion

    }
}
