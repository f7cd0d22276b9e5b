/*
 * Reports exceptions to the user and writes them to the error log. The main UserErrors overload
 * takes the exception, optionally unwraps it, and breaks its stack trace into a static
 * method/file/line table. It fills an error form with context such as the database alias, port and
 * agenda, then runs a chain of type checks. The first matching check decides the header text,
 * whether ErrorLog records the error, and how the form is shown. The methods share static fields
 * (Stack, spid, sqlcmd, bLogSuccess, dateOffError, LastExec), so what one call leaves there is
 * visible to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Globalization;
using System.Collections;

using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Net;
using System.Web;

using CYVETO.Sys;
using CYVETO.Sys.Error;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.MileRio.Exceptions;
using System.ServiceModel.Description;

namespace CYVETO.MileRio
{
    [Serializable()]
	public class CYVETOError
	{
		/// <summary>
		/// SQL command text kept between calls; when UserErrors runs with IsMultiError set, a
		/// SqlException takes its command from here instead of from the form, and the single-error
		/// path clears it.
		/// </summary>
		public static DBString LastExec = null;

        /// <summary>
        /// Parsed stack trace with three rows per frame: row 0 method text, row 1 file path, row 2
        /// line number text or "-". Each column is one entry of the split trace; the last column is
        /// the last frame. Rebuilt by vratStackArray and read by UserErrors and ErrorLog.
        /// </summary>
        private static string[,] Stack;
		/// <summary>
		/// Server process id taken from the error form for a SqlException; reset to null at the
		/// start of each UserErrors call and copied into the log record by ErrorLog when a
		/// procedure name is given.
		/// </summary>
		private static DBInt spid;
		/// <summary>
		/// SQL command text for the current error, reset with spid and copied (with apostrophes
		/// turned into "^") into the log record by ErrorLog.
		/// </summary>
		private static DBString sqlcmd;
	    /// <summary>
	    /// Result of the most recent ErrorLog call; UserErrors reads it right after logging to
	    /// append "chybu nelze zalogovat" to the form caption when saving failed.
	    /// </summary>
	    private static bool bLogSuccess = true;
		/// <summary>
		/// Time stamp of the current error, server time when the server can be asked, otherwise
		/// local time.
		/// </summary>
		private static DateTime dateOffError;

		void InitializeComponent()
		{
        }

		/// <summary>
		/// Protected, so the class is not created from outside; all of its working members are
		/// static.
		/// </summary>
		protected CYVETOError()
		{
        }

        /// <summary>
        /// Last-resort logger for errors from background threads: writes to the console, the trace
        /// and threadsError.log in the application folder, and swallows every exception of its own
        /// so the caller never gets one back.
        /// </summary>
        public static void ZalogujExceptionANikdyNespadni(Exception ex)
        {
            try
            {
                Console.WriteLine(ex.ToString());
                AvTrace.WriteToTrace("Chyba z vlakna " + ex.ToString(), null, AvTrace.TraceType.Error, null);
                // File.CreateText creates or overwrites the file, so the log keeps only the latest
                // entry.
                var file = System.IO.File.CreateText(Enviroment.GetAppPath() + "\\threadsError.log");
                try
                {
                    // The time stamp and the exception text are joined with no separator.
                    file.Write(DateTime.Now.ToString() + ex.ToString() + "\r\n");
                }
                finally
                {
                    // Closed in finally so the file handle is released even if writing fails; a
                    // failure is then absorbed by the outer catch.
                    file.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows a collection of errors in one modal multi-error dialog; nothing is shown once
        /// application shutdown has begun.
        /// </summary>
        public static void UserErrors(ExceptionCollection exCollection, DBGuid session, DBString loginName, PraAgenda Agenda)
        {
            if (Enviroment.ZaviraniAplikaceZahajenoB) return;

            frmShowMultiError showmulti = new frmShowMultiError(exCollection, Agenda, session, loginName);
            showmulti.ShowDialog();
        }

        /// <summary>
        /// Shows the error only when the trace user type is Developer; for every other user type
        /// the exception is dropped with no message and no log.
        /// </summary>
        public static void UserErrorsDeveloperOnly(Exception ex)
        {
            // Passes developerOnly as true through the nine-parameter overload.
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Developer) UserErrors(ex, Session.Current.ID, Session.Current.LoginName, null, true, 0, true, false, true);
        }

        /// <summary>
        /// Convenience overloads: each fills in defaults (current session and login, no agenda,
        /// modal, logging on) and ends in the ten-parameter UserErrors.
        /// </summary>
        public static void UserErrors(Exception ex)
        {
            UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
        }

        public static void UserErrors(Exception ex, DBGuid session, DBString loginName)
        {
            UserErrors(ex, session, loginName, null);
        }
        
        /// <summary>
        /// LifeTime is forwarded into the ten-parameter overload.
        /// </summary>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, int LifeTime)
        {
            UserErrors(ex, session, loginName, null, true, LifeTime, true, false, false, false);
        }

        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda)
        {
            UserErrors(ex, session, loginName, Agenda, true);
        }

        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, int LifeTime)
        {
            UserErrors(ex, session, loginName, Agenda, true, LifeTime, true, false, false, false);
        }

        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni)
        {
            UserErrors(ex, session, loginName, Agenda, Modalni, 0, true, false, false);
        }

        /// <summary>
        /// Forwards to the full overload with fixed values for the last six arguments: Modalni is
        /// passed on, LifeTime is 0, logging is on, and the other flags are false.
        /// </summary>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool developerOnly)
        {
            UserErrors(ex, session, loginName, Agenda, Modalni, 0, true, false, false, false);
        }

        /// <summary>
        /// global error handler - user errors
        /// </summary>
        public static void UserErrors(Exception ex, DBGuid session, DBString loginName, PraAgenda Agenda, bool Modalni, int LifeTime, bool Logovat, bool IsMultiError, bool developerOnly, bool zmenPopisek)
        {
            // Once shutdown has begun no error is shown or logged here.
            if (Enviroment.ZaviraniAplikaceZahajenoB) return;

            // For automated runs with suppression on, the error is only written to the trace,
            // prefixed with the agenda label when there is one.
            if ((AvTrace.UserType == AvTrace.UserTypeEnum.Automat || AvTrace.UserType == AvTrace.UserTypeEnum.AutomatRecorder)
                && AvTrace.Automat.PotlacitVeskereChyby)
            {
                string prefix = "";
                if (Agenda != null) prefix = Agenda.Label + " ";
                prefix += "(chyba potlacena automatem) " + ex.Message;
                AvTrace.WriteToTrace(prefix, null, AvTrace.TraceType.Error, session.ToString());
            }
            else
            {
                try
                {
                    // Server time is preferred; if the server cannot be asked, local time is used
                    // instead.
                    dateOffError = Enviroment.ServerInfo.Now;
                }
                catch
                {
                    dateOffError = DateTime.Now;
                }

                // LogError holds IsMultiError; below it only selects where a SqlException's
                // command text comes from and is passed on when an inner exception is reported
                // again.
                bool LogError = IsMultiError;
                // Set once a handler in the chain below has dealt with the error; each later
                // handler checks it, so at most one of the guarded handlers runs.
                bool obstaraltoco = false;
                bool modalni = Modalni;
                string procedure = "";
                string portID = "";
                string DatabaseAlias = "";
                DBInt errorNumber = DBInt.Null;
                int lineNumber = -1;

                // The type is taken before the OnlyInformationException unwrap below, so later
                // type checks still see the wrapper type while ex may already be the wrapped main
                // error.
                Type cooo = ex.GetType();

                // The wrapper's own message is kept here because ex may be replaced by the main
                // error on the next lines.
                string infoMessage = ex.Message;
                if (cooo == typeof(OnlyInformationException))
                    if (((OnlyInformationException)ex).HlavniChyba != null)
                        ex = ((OnlyInformationException)ex).HlavniChyba;

                // Cleared so that values from an earlier error never reach ErrorLog for this one.
                spid = null;
                sqlcmd = null;

                // The form is built from the possibly unwrapped exception.
                frmShowError showerror = new frmShowError(ex, session);

                // Only an exact SqlException type is matched here; subclasses fall through to the
                // later handlers.
                if (cooo == typeof(SqlException))
                {
                    if (!LogError)
                    {
                        sqlcmd = showerror.SQLCMD;
                        LastExec = null;
                    }
                    else
                        sqlcmd = LastExec;

                    procedure = ((SqlException)ex).Procedure;
                    errorNumber = ((SqlException)ex).Number;
                    lineNumber = ((SqlException)ex).LineNumber;
                }

                // DatabaseAlias
                try
                {
                    // Skipped for TargetInvocationException, which is unwrapped further down and
                    // reported again through UserErrors; that call runs this lookup for the inner
                    // exception.
                    if (cooo != typeof(TargetInvocationException))
                    {
                        DBString catalog = null;
                        DBString aliasDatabaze = null;

                        // Without a database there is nothing to resolve, so the alias stays
                        // empty.
                        if(!Enviroment.BezimBezDatabaze)
                        {
                            Enviroment.ServerInfo.GetUserDbInfo(session, ref catalog, ref aliasDatabaze);

                            SessionConnectInfoCollection db = Enviroment.ServerInfo.GetDbCollection();

                            // The alias is compared case-insensitively with each connection's
                            // DBName; the first match gives that connection's key as the alias.
                            foreach (KeyValuePair<string, SessionConnectPublicInfo> item in db)
                                if (aliasDatabaze.ToString().ToLower().Equals(item.Value.DBName.ToLower()))
                                {
                                    DatabaseAlias = item.Key;
                                    break;
                                }

                            // With no match the alias falls back to "catalog/alias", for example
                            // "SRV/ACC". Any failure in the lookup, such as a null value, is
                            // swallowed and leaves DatabaseAlias empty.
                            if (DatabaseAlias == null || DatabaseAlias.Length == 0)
                                DatabaseAlias = catalog.ToString() + "/" + aliasDatabaze.ToString();
                        }
                    }
                }
                catch
                { }

                portID = UserFunction.GetApplicationPort();

                // The return value is not used: makeStackArray stores its result in the static
                // Stack, which the lines below read. This call must therefore come before them.
                if (ex is CrystalReportException)
                    makeStackArray(((CrystalReportException)ex).NewStackTrace);
                else
                    makeStackArray(ex);

                string agenda;
                if (Agenda != null)
                    agenda = Agenda.NadpisNadAgendou;
                else
                    agenda = "";

                // The last column of Stack holds the last frame. Its path is cut after the last
                // backslash, so "C:\src\Form1.cs" gives "Form1.cs"; with no backslash LastIndexOf
                // is -1 and the whole text is kept.
                string tridaVeVrstve = Stack[1, Stack.GetLength(1) - 1].ToString();
                tridaVeVrstve = tridaVeVrstve.Substring(tridaVeVrstve.LastIndexOf("\\") + 1, tridaVeVrstve.Length - tridaVeVrstve.LastIndexOf("\\") - 1);

                string radek = Stack[2, Stack.GetLength(1) - 1].ToString();
                string nazevMetody = Stack[0, Stack.GetLength(1) - 1].ToString();

                // Starts the form's timer with the value 2000 before any content is filled in.
                showerror.SetTimer(2000);
                // The red traffic-light icon is set only when the form has loaded it.
                if (showerror.icTraficRed != null)
                    showerror.picTrafic.Image = showerror.icTraficRed;

                #region vyplnim textBox data

                if (ex is CrystalReportException)
                    showerror.FillExceptionData(
                           dateOffError,
                           ((CrystalReportException)ex).TypeException.ToString(),
                           agenda,
                           tridaVeVrstve,
                           radek,
                           nazevMetody,
                           loginName,
                           DatabaseAlias);
                else
                    showerror.FillExceptionData(
                           dateOffError,
                           cooo.ToString(),
                           agenda,
                           tridaVeVrstve,
                           radek,
                           nazevMetody,
                           loginName,
                           DatabaseAlias);
                // vratExceptionDataArray returns null when ex.Data is empty, so FillStack receives
                // null in that case.
                showerror.FillStack(Stack, vratExceptionDataArray(ex));

                #endregion

                // Every error that gets this far is written to the trace before the type-specific
                // handling.
                AvTrace.WriteToTrace(ex.Message, "CYVETOError", AvTrace.TraceType.Error, session.ToString());

                // ziskam z ex to co dokaze ziskat
                #region - chyby

                #region - chyba 'General network error'

                if (ex.Message.IndexOf("General network error.") > -1)
                {
                    // Network failures are matched by message text, whatever their type; the else
                    // below then skips the SQL handler for this error.
                    showerror.NastavErrorVsInfo(false);
                    showerror.TextProHlavicku = "Obecná chyba sítě.";
                    showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                else
                #endregion

                #region - chyba SQL z aplikace

                    if (!obstaraltoco && cooo == typeof(SqlException))
                {
                    // The form also supplies the SPID here, and it is kept in the static field so
                    // ErrorLog can store it.
                    showerror.FillSqlExceptionData(procedure, errorNumber.ToString(), DatabaseAlias, lineNumber,session);
                    spid = showerror.SPID;

                    // Branches on the SQL error number as text; DBInt.Null gives no matching case
                    // and falls to default.
                    switch (errorNumber.ToString())
                    {
                        #region - 50000
                        // Number 50000 is the user-defined error number raised from SQL code; its
                        // message is shown as the header with the trigger abort sentence removed.
                        case "50000":
                            showerror.NastavErrorVsInfo(false);
                            bool zobrazit = true;
                            // The concurrency message is matched case-insensitively; for an
                            // Automat user nothing is shown.
                            if (ex.Message.ToLower().IndexOf("row changed between retrieve and update.") > -1)
                            {
                                if (AvTrace.UserType != AvTrace.UserTypeEnum.Automat)
                                    showerror.TextProHlavicku = "Záznam byl změněn jiným uživatelem.\nOperace byla zrušena.";
                                else
                                    zobrazit = false;
                            }
                            else
                                showerror.TextProHlavicku = ex.Message.Replace("The transaction ended in the trigger. The batch has been aborted.", "") + "\nOperace byla zrušena.";

                            if (zobrazit)
                            {
                                showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                                showerror.ZobrazSe(modalni);
                            }
                            break;
                        #endregion
                        #region - 105
                        // The header is replaced only when zmenPopisek is set; otherwise the form
                        // keeps its default header.
                        case "105":
                            if (zmenPopisek)
                            {
                                showerror.TextProHlavicku = "Pravděpodobně jste vybrali příliš mnoho výběrových kritérií ve výčtu.";
                            }
                            showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                            showerror.ZobrazSe(modalni);
                            break;
                        #endregion
                        #region - 515
                        case "515":
                            // For 515 the error is logged when Logovat is set; the other specific
                            // cases (50000, 105, 547, 2601, 2627) do not call ErrorLog here.
                            if (Logovat) ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                            showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                            showerror.ZobrazSe(modalni);
                            break;
                        #endregion
                        #region - 547
                        case "547":
                            // A conflicting DELETE is reported through a plain information window,
                            // not the error form, and it is not logged.
                            if (ex.Message.ToLower().IndexOf("delete statement conflicted") > -1)
                            {
                                InfoWindows.UserInfo(
                                   "Záznam nebo některý ze závislých záznamů nelze smazat, neboť je již použit.\nOperace byla zrušena",
                                   ex.Message,
                                   (DBGuid)session.ToString());
                                Logovat = false;
                            }
                            else
                            {
                                // Other 547 conflicts get a generic header, except the named bank
                                // account check, which gets a duplicate-record header.
                                if (ex.Message.IndexOf("CK_cBankovniUcet_insert") > -1)
                                    showerror.TextProHlavicku = "Nelze vložit duplicitní záznam bankovního účtu.";
                                else
                                    showerror.TextProHlavicku = "Operaci se nepodařilo dokončit.\n" + ex.Message;
                                showerror.NastavErrorVsInfo(false);
                                showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                                showerror.ZobrazSe(modalni);
                            }
                            break;
                        #endregion
                        #region - 2601 ,2627
                        // 2601 and 2627 are duplicate-key errors and share one message.
                        case "2601":
                        case "2627":
                            showerror.NastavErrorVsInfo(false);
                            showerror.TextProHlavicku = "Zadaný kód již existuje.\nOperace byla zrušena";
                            showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                            showerror.ZobrazSe(modalni);
                            break;
                        #endregion
                        #region - default
                        default:
                            //UserErrors je funkce volaná externě z formuláře i automaticky z threadu
                            //neni to spravne, ale dokud se kazda chyba neopise na stranu serveru tak bude logovat aplikace
  
                            if (Logovat)
                            {
                                // Errors whose message mentions dsp_cErrorLogChyba_select are not
                                // logged.
                                if (ex.Message.IndexOf("dsp_cErrorLogChyba_select") == -1)
                                    ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                                if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                            }

                            // A transport-level error disposes the form without showing it, so the
                            // user sees nothing here; the error may still have been logged above.
                            if (ex.Message.IndexOf("A transport-level error has occurred when sending the request to the server") > -1)
                            {
                                // Spojení bylo uzavřeno třeba timeoutem nebo použitím neexistujícího IP
                                showerror.Dispose();
                                showerror = null;
                            }
                            else
                            {
                                showerror.AddToTab(new uExceptionSQL(tridaVeVrstve, radek, nazevMetody, agenda, procedure, errorNumber.ToString(), ex.Message, DatabaseAlias, cooo.ToString(), session.ToString(), (int)showerror.SPID, sqlcmd, portID));
                                showerror.ZobrazSe(modalni);
                            }
                            break;
                        #endregion
                    }
                    // Set after the switch, so every SqlException counts as handled whatever case
                    // ran.
                    obstaraltoco = true;
                }
                #endregion

                #region - chyba FaultException

                // Only WCF faults that carry a SqlException detail are handled here; other faults
                // continue down the chain.
                if (cooo == typeof(FaultException<ExceptionDetail>))
                {
                    var fault = (FaultException<ExceptionDetail>)ex;
                    bool chyba = false;
                    string hlasenichyby = "";

                    if (fault.Detail.Type == typeof(SqlException).FullName)
                    {
                        chyba = true;
                        // Known SQL texts map to the same user messages as the SQL error numbers
                        // above; anything else shows the fault's own message.
                        if (ex.Message.Contains("Cannot insert duplicate key row"))
                            hlasenichyby = "Zadaný kód již existuje.\nOperace byla zrušena";
                        if (ex.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                            hlasenichyby = "Záznam nebo některý ze závislých záznamů nelze smazat, neboť je již použit.\nOperace byla zrušena";
                        if (string.IsNullOrEmpty(hlasenichyby))
                            hlasenichyby = ex.Message;
                    }

                    if (chyba)
                    {
                        showerror.TextProHlavicku = hlasenichyby;
                        showerror.NastavErrorVsInfo(false);
                        showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                        showerror.ZobrazSe(modalni);
                        obstaraltoco = true;
                    }
                }
                #endregion

                #region - chyba 'Invoke has been aborted', HttpException (CDO.Message), InvalidOperationException - System.Xml.Serialization.XmlSerializer.Deserialize

                // Three cases are unwrapped: TargetInvocationException, an HttpException whose
                // message contains CDO.Message past index 1, and an InvalidOperationException
                // raised during XmlSerializer.Deserialize.
                bool rozbalitVnitrniChybu = false;
                if (!obstaraltoco)
                {
                    if (cooo == typeof(TargetInvocationException))
                        rozbalitVnitrniChybu = true;
                    else if (cooo == typeof(HttpException) && ex.Message.IndexOf("CDO.Message") > 1)
                        rozbalitVnitrniChybu = true;
                    else if (cooo == typeof(InvalidOperationException) && !string.IsNullOrEmpty(ex.StackTrace)
                        && ex.StackTrace.IndexOf("System.Xml.Serialization.XmlSerializer.Deserialize") > -1)
                        rozbalitVnitrniChybu = true;
                }

                if (rozbalitVnitrniChybu)
                {
                    if (ex.InnerException != null)
                    {
                        Exception vnitrniChyba = ex.InnerException;
                        // Walks to the innermost exception, so a chain A -> B -> C reports C.
                        while (vnitrniChyba.InnerException != null)
                            vnitrniChyba = vnitrniChyba.InnerException;

                        // The inner error is handled by a new pass through UserErrors, with its
                        // own form; the form created in this call is not shown.
                        UserErrors(vnitrniChyba, session, loginName, Agenda, Modalni, LifeTime, Logovat, LogError, false);
                    }
                    else
                    {
                        // With no inner exception the wrapper itself is logged and shown.
                        if (Logovat)
                            ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                        showerror.ZobrazSe(modalni);
                    }
                    obstaraltoco = true;
                }
                #endregion

                #region - chyba Exception

                // Exact type match: only a plain System.Exception lands here, not derived types.
                if (!obstaraltoco && cooo == typeof(Exception))
                {
                    if (Logovat)
                    {
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                    }

                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }

                #endregion

                #region - chyba OnlyErrorLogException

                // Logged only; the form is disposed and never shown. When Logovat is false the
                // form is neither logged nor disposed here.
                if (!obstaraltoco && cooo == typeof(OnlyErrorLogException))
                {
                    if (Logovat)
                    {
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";

                        showerror.Dispose();
                        showerror = null;
                    }

                    obstaraltoco = true;
                }
                #endregion

                #region - chyba InvisibleException

                // Invisible errors and thread aborts show nothing and are not logged; ResetAbort
                // is called through SharedFramework.
                if (!obstaraltoco && (cooo == typeof(InvisibleException) || cooo == typeof(ThreadAbortException)))
                {
                    SharedFramework.ResetAbort();
                    obstaraltoco = true;
                }
                #endregion

                #region - chyba CrystalReportException

                if (!obstaraltoco && cooo == typeof(CrystalReportException))
                {
                    // The Crystal Reports wrapper supplies its own type name and message for both
                    // the log and the tab.
                    if (Logovat)
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, ((CrystalReportException)ex).TypeException.ToString(), ((CrystalReportException)ex).NewMessage.ToString(), errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ((CrystalReportException)ex).NewMessage.ToString(), ((CrystalReportException)ex).TypeException.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                #region - chyba NeukoncenaTransakceException

                if (!obstaraltoco && cooo == typeof(NeukoncenaTransakceException))
                {
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));

                    // Bytes of the unfinished transaction; when present they are saved to the temp
                    // folder as Transaction.<session>.bin and attached to the form.
                    byte[] transStream = ((NeukoncenaTransakceException)ex).InnerXmlOfTransaction;

                    if (transStream != null && transStream.Length > 0)
                    {
                        string adresar;
                        try
                        {
                            adresar = Enviroment.GetTempPath();

                            string path = adresar + "Transaction." + session.ToString() + ".bin";
                            System.IO.StreamWriter fs = new StreamWriter(path, false);

                            fs.BaseStream.Write(transStream, 0, transStream.Length);
                            fs.Flush();
                            fs.Close();

                            showerror.CestakSouboruPrilohy = path;
                            // The form is told to delete the attachment when it closes.
                            showerror.PoZavreniOknaVymazatSoubPrilohy = true;
                        }
                        catch
                        {
                            // If writing fails, no attachment is offered and the error is still
                            // shown.
                            showerror.CestakSouboruPrilohy = null;
                        }
                    }

                    // Shown through the ZobrazSe overload that takes the extra value 232.
                    showerror.ZobrazSe(modalni, 232);

                    obstaraltoco = true;
                }
                #endregion

                #region - chyba AccessDeniedException

                if (!obstaraltoco && cooo == typeof(AccessDeniedException))
                {
                    showerror.NastavErrorVsInfo(false);
                    showerror.TextProHlavicku = ex.Message + "\nOperace byla zrušena";
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }

                #endregion

                #region - chyba "General access denied error" - žádná fce -> aplikace to naskučí

                // Exact COMException type: its message becomes the header and the error is not
                // logged.
                if (!obstaraltoco && cooo == typeof(COMException))
                {
                    showerror.NastavErrorVsInfo(false);
                    showerror.TextProHlavicku = ex.Message;
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                #region - chyba InformationException

                // Shown in a simple message box unless the user type is Automat; never logged.
                if (!obstaraltoco && (cooo == typeof(OnlyMessageBoxException) || cooo == typeof(InteruptServerProgressException)))
                {
                    if (AvTrace.UserType != AvTrace.UserTypeEnum.Automat)
                    {
                        showerror.ShowErrorInMessageBox("Upozornění", ex.Message, MessageBoxIcon.Asterisk);
                    }

                    obstaraltoco = true;
                }
                #endregion

                #region Information Exception

                // ex may already be the unwrapped main error, so the header uses infoMessage, the
                // wrapper's own message saved before the unwrap.
                if (!obstaraltoco && cooo == typeof(OnlyInformationException))
                {
                    showerror.NastavErrorVsInfo(false);
                    showerror.TextProHlavicku = infoMessage;

                    string infoMessage2;
                    // The tab shows the inner message when the current exception has one,
                    // otherwise the same text as the header.
                    if (ex.InnerException == null)
                        infoMessage2 = infoMessage;
                    else
                        infoMessage2 = ex.InnerException.Message;

                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, infoMessage2, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                // Both user/session exceptions below only raise a message box and are not logged.
                if (!obstaraltoco && cooo == typeof(POUzivateleNelzeOdlogovatException))
                {
                    showerror.ShowErrorInMessageBox("Upozornění", ex.Message, MessageBoxIcon.Asterisk);
                    obstaraltoco = true;
                }

                if (!obstaraltoco && cooo == typeof(POUzivatelNeprihlasenException))
                {
                    showerror.ShowErrorInMessageBox("Upozornění", ex.Message, MessageBoxIcon.Asterisk);
                    obstaraltoco = true;
                }

                #region chyba FileNotFoundException - Soubor nebyl nalezen

                // The application's own FileNotFoundException type, not
                // System.IO.FileNotFoundException.
                if (!obstaraltoco && cooo == typeof(CYVETO.MileRio.Exceptions.FileNotFoundException))
                {
                    if (Logovat)
                    {
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                    }
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }

                #endregion

                #region NeexistujiciParametrException

                if (!obstaraltoco && cooo == typeof(NeexistujiciParametrException))
                {

                    string Parametr = "";
                    // The parameter name is added to the header only when the exception carries
                    // one.
                    if (((NeexistujiciParametrException)ex).NazevParametru != null)
                    {
                        Parametr = "\nParametr [" + ((NeexistujiciParametrException)ex).NazevParametru.ToString() + "] není inicializován v tabulce.";
                    }

                    showerror.NastavErrorVsInfo(false);
                    showerror.TextProHlavicku = "Během načítání parametrů došlo k chybě." + "\r\nUjistěte se, že výchozí hodnoty v databázi jsou správně vyplněny." + Parametr;
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;

                }

                #endregion

                #region chyba StornoPohybException - storno byla zrusena

                if (!obstaraltoco && cooo == typeof(StornoPohybException))
                {
                    showerror.NastavErrorVsInfo(false);
                    showerror.TextProHlavicku = ex.Message + "\nOperace byla zrušena";
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                #region chyba DuplicitaHlavickyException - Existuje otevrene okno s timto zaznamem

                if (!obstaraltoco && cooo == typeof(DuplicitaHlavickyException))
                {
                    // For an Automat user the error is marked handled without showing anything.
                    if (AvTrace.UserType != AvTrace.UserTypeEnum.Automat)
                    {
                        showerror.NastavErrorVsInfo(false);
                        showerror.TextProHlavicku = ex.Message + "\nOperace byla zrušena";
                        showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                        showerror.ZobrazSe(modalni);
                    }
                    obstaraltoco = true;
                }
                #endregion

                #region chyba ArgumentException - Controls created on one thread cannot be parented to a control on a different thread

                if (!obstaraltoco && cooo == typeof(ArgumentException))
                {
                    // The cross-thread control message gets a friendlier header; other
                    // ArgumentException texts are shown as they are.
                    if (ex.Message.IndexOf("Controls created on one thread cannot be parented to a control on a different thread") > -1)
                        showerror.TextProHlavicku = "Události v aplikaci doběhly v jiném pořadí než obvykle.\nKontrolka z hlavního vlákna  se snaží upravit kontrolku z vlákna jiného.\nZopakujte akci, prosím.";
                    else
                        showerror.TextProHlavicku = ex.Message;

                    if (Logovat)
                    {
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                    }

                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                #region chyba AggregateException

                // All nested inner exceptions are flattened and each is wrapped in a
                // HromadnaZmenaException; they are shown together in one modal dialog, whatever
                // the Modalni argument says.
                if (!obstaraltoco && cooo == typeof(AggregateException))
                {
                    ExceptionCollection exCollection = new ExceptionCollection();

                    foreach (var item in ((AggregateException)ex).Flatten().InnerExceptions)
                    {
                        exCollection.Add(new HromadnaZmenaException("Upozornění", item, session));
                    }

                    frmShowMultiError showmulti = new frmShowMultiError(exCollection, Agenda, session, loginName);
                    showmulti.ShowDialog();

                    obstaraltoco = true;
                }
                #endregion

                #region chyba System.Net.WebException

                if (!obstaraltoco && cooo == typeof(WebException))
                {
                    if (Logovat)
                    {
                        // The log and the tab take the form's current header text rather than
                        // ex.Message.
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), showerror.TextProHlavicku, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                    }

                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, showerror.TextProHlavicku, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                #region chyba TypChybyProtistranyException

                // Exceptions that CYVETOErrorInfo.JeToExceptionProblemProtistrany classifies as a
                // problem on the other side are logged and shown with the form's current header.
                if (!obstaraltoco && CYVETOErrorInfo.JeToExceptionProblemProtistrany(ex))
                {
                    if (Logovat)
                    {
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), showerror.TextProHlavicku, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                    }

                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, showerror.TextProHlavicku, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                    obstaraltoco = true;
                }
                #endregion

                #region ostatni chyby - pokud nejde o testechunku, nechame si ukazat chybu

                // Last special cases before the generic fallback; each only marks the error
                // handled when its message text matches.
                if (!obstaraltoco)
                {
                    showerror.TextProHlavicku = ex.Message;
                    if (cooo == typeof(DirectoryNotFoundException))
                    {
                        if (ex.Message.Contains("Could not find a part of the path"))
                        {
                            String message = "";
                            //Trim up the path
                            Regex regularExpresion = new Regex(@"'([^']+)'");
                            if (regularExpresion.IsMatch(ex.Message))
                            {
                                Match path = regularExpresion.Match(ex.Message);
                                message = "Definovaná cesta nebyla nalezena: " + path;
                            }
                            showerror.TextProHlavicku = message + "Ujistěte se, že daný adresář na dané cestě existuje.";
                            showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, message, cooo.ToString(), session.ToString(), portID));
                            showerror.ZobrazSe(modalni);
                            obstaraltoco = true;
                        }
                    }

                    if (cooo == typeof(System.IO.IOException))
                    {
                        // Matched on the Czech device-not-ready text, so this only applies when
                        // the system messages are in Czech.
                        if(ex.Message.Contains("Zařízení není připraveno"))
                        {
                            showerror.TextProHlavicku = ex.Message;
                            showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                            showerror.ZobrazSe(modalni);
                            obstaraltoco = true;
                        }
                    }
                }

                // Generic fallback for anything no handler above took: logged when Logovat is set
                // and shown in the form.
                if (!obstaraltoco)
                {
                    if (Logovat)
                    {
                        ErrorLog(ex, Agenda, dateOffError, tridaVeVrstve, radek, nazevMetody, cooo.ToString(), ex.Message, errorNumber, DatabaseAlias, procedure, session, loginName, portID, lineNumber);
                        if (!bLogSuccess) showerror.Text += " - chybu nelze zalogovat.";
                    }

                    // An entry named "detail" in ex.Data overrides the header text.
                    if (ex.Data.Contains("detail"))
                    {
                        showerror.TextProHlavicku = ex.Data["detail"].ToString();
                    }
                    
                    showerror.AddToTab(new uExceptionGeneral(tridaVeVrstve, radek, nazevMetody, agenda, ex.Message, cooo.ToString(), session.ToString(), portID));
                    showerror.ZobrazSe(modalni);
                }
                #endregion

                #endregion

                // Cleared after every report so a proxy stack trace cannot be added to the next
                // error's stack.
                PomocnaXBAP.StackTraceFromProxy = null;
            }
		}

        /// <summary>
        /// Builds the user-facing text for an exception with the same SQL mappings UserErrors uses
        /// for its headers; any other exception, or an unlisted SQL number, returns its own
        /// message.
        /// </summary>
        public static string GetExceptionMessageCYVETOPopis(Exception e)
        {
            String message = e.Message;

            if (e is SqlException)
            {
                SqlException sqle = (SqlException)e;
                switch (sqle.Number)
                {
                    case 50000:
                        if (sqle.Message.ToLower().IndexOf("row changed between retrieve and update.") > -1)
                            message = "Záznam byl změněn jiným uživatelem.\nOperace byla zrušena";
                        else
                            message = sqle.Message.ToString() + "\nOperace byla zrušena";
                        break;

                    case 547:
                        // The DELETE check is case-insensitive; the bank account check below is a
                        // case-sensitive substring match.
                        if (sqle.Message.ToLower().IndexOf("delete statement conflicted") > -1)
                            message = "Záznam nebo některý ze závislých záznamů nelze smazat, neboť je již použit.\nOperace byla zrušena";
                        else if (sqle.Message.IndexOf("ck_cBankovniUcet_insert") > -1)
                            message = "Nelze vložit duplicitní záznam.\n";
                        else
                            message = "Operaci se nepodařilo dokončit.\n" + sqle.Message;
                        break;

                    case 2601:
                        message = "Zadaný kód již existuje.\nOperace byla zrušena";
                        break;
                    case 2627:
                        message = "Zadaný kód již existuje.\nOperace byla zrušena";
                        break;
                }
            }


            return message;
        }

        /// <summary>
        /// Bit values used with HasFlag: Message is 0 and always matches, Stack is 1, InnerMessage
        /// is 7 (bits 1, 2 and 4) and InnerStack is 15. Choosing InnerMessage therefore also turns
        /// on the stack, and InnerStack turns on everything.
        /// </summary>
        [Flags()]
        public enum ExceptionParse : byte
        {
            Message = 0,
            Stack = 1,
            InnerMessage = 7,
            InnerStack = 15
        }

        /// <summary>
        /// Vytvnoří string s informací o Exceptionu
        /// </summary>
        /// <param name="ex">Zpracováván exception</param>
        /// <param name="exceptionParse">Typ parsování zprávy</param>
        /// <returns></returns>
        public static string GetExceptionString(Exception ex, ExceptionParse exceptionParse = ExceptionParse.Message)
        {
            // Worked case: with InnerMessage (7) and an inner exception, the result is the
            // message, then the inner message, then the stack trace. The inner stack needs all
            // four bits of 15.
            var innerException = ex.InnerException != null;
            var stack = exceptionParse.HasFlag(ExceptionParse.Stack) ? System.Environment.NewLine + ex.StackTrace : "";

            var inner = innerException && exceptionParse.HasFlag(ExceptionParse.InnerMessage) ? System.Environment.NewLine + ex.InnerException.Message : "";
            // When there is no inner exception both inner parts stay empty, whatever flag is
            // passed.
            var innerStack = innerException && exceptionParse.HasFlag(ExceptionParse.InnerStack)  ? System.Environment.NewLine + ex.InnerException.StackTrace : "";

            return ex.Message + inner + stack + innerStack;
        }

        /// <summary>
        /// Treats a null or empty trace as absent, so vratStackArray builds the one-column
        /// placeholder.
        /// </summary>
        private static string[,] makeStackArray(string StackTrace)
		{
            bool bExistsStackTrace = false;

            if (StackTrace != null)
                if (StackTrace.Length > 0)
                    bExistsStackTrace = true;

            return vratStackArray(StackTrace, bExistsStackTrace);
		}

        /// <summary>
        /// Turns trace text into the static Stack table and also returns it. " at " becomes "~" (a
        /// new frame), while " in " and ":line " become "#" (field breaks).
        /// </summary>
        private static string[,] vratStackArray(string stackTrace, bool bExistsStackTrace)
        {
            #region stack trace

            if (bExistsStackTrace)
            {
                // For calls through CallProcedure.Invoke, a stack trace stored from the proxy is
                // put in front. The "~~~" joiner yields empty entries, which become columns with
                // an empty method that ErrorLog skips.
                if (stackTrace.IndexOf("CYVETO.MileRio.CallProcedure.Invoke") > -1)
                {
                    if (PomocnaXBAP.StackTraceFromProxy != null && PomocnaXBAP.StackTraceFromProxy != String.Empty)
                    {
                        stackTrace = PomocnaXBAP.StackTraceFromProxy + "~~~" + stackTrace;
                    }
                }

                stackTrace = stackTrace.Replace(" at ", "~");
                stackTrace = stackTrace.Replace(" in ", "#");
                stackTrace = stackTrace.Replace(":line ", "#");
                string[] stackTokenizerEntry = stackTrace.Split(Convert.ToChar("~"));

                Stack = new string[3, stackTokenizerEntry.Length];
                for (int i = 0; i < stackTokenizerEntry.Length; i++)
                {
                    string hodnota = stackTokenizerEntry[i];
                    string[] rozhozeni = hodnota.Split(Convert.ToChar("#"));
                    // One part gives a method only, two add the file; the line row stays "-"
                    // unless there are three parts. An entry that splits into more than three
                    // parts keeps null in its column.
                    if (rozhozeni.Length == 1)
                    {
                        Stack[0, i] = rozhozeni[0].Trim();
                        Stack[1, i] = "";
                        Stack[2, i] = "-";
                    }
                    if (rozhozeni.Length == 2)
                    {
                        Stack[0, i] = rozhozeni[0].Trim();
                        Stack[1, i] = rozhozeni[1].Trim();
                        Stack[2, i] = "-";
                    }
                    if (rozhozeni.Length == 3)
                    {
                        Stack[0, i] = rozhozeni[0].Trim();
                        Stack[1, i] = rozhozeni[1].Trim();
                        Stack[2, i] = rozhozeni[2].Trim();
                    }
                }

                return Stack;
            }
            else
            {
                // With no trace, one column of empty strings is built so that callers reading the
                // last column still find a value.
                Stack = new string[3, 1];

                Stack[0, 0] = "";
                Stack[1, 0] = "";
                Stack[2, 0] = "";

                return Stack;
            }
            
            #endregion
        }

        /// <summary>
        /// A null exception, a null trace and an empty trace all lead to the placeholder table.
        /// </summary>
        private static string[,] makeStackArray(Exception ex)
        {
            bool bExistsStackTrace = true;

            if (ex == null)
            {
                bExistsStackTrace = false;
            }
            else
            {
                if (ex.StackTrace == null)
                {
                    bExistsStackTrace = false;
                }
                else
                    if (ex.StackTrace.Length == 0)
                        bExistsStackTrace = false;
            }

            return vratStackArray(ex == null ? null : ex.StackTrace, bExistsStackTrace);
        }

        /// <summary>
        /// Named-parameter front end for ErrorLog. The date defaults to server time, and the type
        /// name and message are always taken from exOld itself rather than from the errorType and
        /// errorMessage arguments.
        /// </summary>
        public static string ErrorLog2010(Exception exOld, DBGuid session, PraAgenda agenda = null, DateTime? datum = null, string className = null,
            string line = null, string procedure = null, string errorType = null, string errorMessage = null, DBInt sqlMessageNumber = default(DBInt),
            string sqlServer = null, string sqlProcName = null, DBString loginName = default(DBString), string port = null, int sqlLineNumber = -1)
        {
            Exception ex = exOld;
            PraAgenda Agenda = agenda;
            DateTime? Datum = datum == null ? Enviroment.ServerInfo.Now : (DateTime)datum;
            string ClassName = className;
            string Line = line;
            string Procedure = procedure;
            string ErrorType = exOld.GetType().ToString();
            string ErrorMessage = exOld.Message;
            DBInt SqlMessageNumber = sqlMessageNumber;
            string SqlServer = sqlServer;
            string SqlProcName = sqlProcName;
            DBGuid Session = session;
            DBString LoginName = loginName;
            string Port = port;
            int SqlLineNumber = sqlLineNumber;

            return ErrorLog(ex, Agenda, (DateTime)Datum, ClassName, Line, Procedure, ErrorType, ErrorMessage, SqlMessageNumber, SqlServer, SqlProcName, Session, LoginName, Port, sqlLineNumber: SqlLineNumber);
        }

		/// <summary>
		/// Builds a cErrorLog record from the arguments plus machine, OS and culture data, and
		/// saves it through ClientSave. It returns the value ClientSave gives back, or "" when
		/// running without a database or on failure. Any failure only sets bLogSuccess to false.
		/// </summary>
		public static string ErrorLog(Exception exOld, PraAgenda agenda, DateTime datum, string className, string line, string procedure, string errorType, string errorMessage, DBInt sqlMessageNumber, string sqlServer, string sqlProcName, DBGuid session, DBString loginName, string port, int sqlLineNumber = -1)
        {
            string fileName = "";
            try
            {
                if(exOld != null && exOld.StackTrace != null)
                {
                    // Stack is rebuilt only when the exception has a trace; otherwise the table
                    // left by UserErrors for the same error is used.
                    Stack = makeStackArray(exOld);
                }

                // SqlException - lineNumber pro line: některé false alarm v mailu už nám prosly, protože není nastavené
                if (sqlLineNumber == -1 && exOld is SqlException) sqlLineNumber = ((SqlException)exOld).LineNumber;

                cErrorLog cErrorLog = new cErrorLog(session);

                cErrorLog.ErrorDateTime = datum;
                // Apostrophes are doubled in the text fields, here and below.
                cErrorLog.PCName = Environment.MachineName.Replace("'", "''");
                cErrorLog.OsVersion = Environment.OSVersion.ToString() + " " + CultureInfo.CurrentCulture.DisplayName.ToString();
                if (!loginName.IsNull)
                    cErrorLog.UserName = loginName.Replace("'", "''");
                else
                    cErrorLog.UserName = "-";

                if (agenda != null)
                    cErrorLog.Agenda = agenda.NadpisNadAgendou;
                else
                    cErrorLog.Agenda = "";

                cErrorLog.ClassName = (className ?? "").Replace("'", "''");
                // An empty procedure name is stored as a single space and a missing line as -1.
                if (procedure != null && procedure != "") cErrorLog.ProcName = procedure.Replace("'", "''"); else cErrorLog.ProcName = " ";
                if (line != null && line != "") cErrorLog.Line = line; else cErrorLog.Line = -1;

                // zmena serveru - je treba upozornit na tuto skutecnost 

                // Pokud nekdo uplodl novou buildNo pres cerr, tak se server zacne bavit, ze je potreba ukoncit spojeni, protoze je zmena verze
                // V tuhle chvili si aplikace normalne voli ServerGuid uvedeny v klientu, az pak si teprve zvoli novy server guid, a klient to uz nema funkcni ani na skonceni komunikace
                // Proto je zde test uz hotov, takze pokud vime o zavirani aplikace
                // Vysledek je to, ze aplikace si uz nezalozi na cerr zadnou chybu
                string pageServerGuid   = cServerGuid_Proxy.GetCurrentID();
                // Starts as a fresh random GUID. If the session's server id cannot be read, the
                // comparison below fails and the restart note is added, except for ExecSablonaGS.
                string sessionServerGuid = Guid.NewGuid().ToString();

                try
                {
                    sessionServerGuid = Session.Current.ServerID.ToString();
                }
                catch
                {

                }

                if (!pageServerGuid.Equals(sessionServerGuid) && procedure != "ExecSablonaGS")
                    errorMessage += " (Server byl pravděpodobně restartován)";




                // Adds the shutdown request time to the message when that time is earlier than the
                // current local time.
                if (Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now)
                    errorMessage = errorMessage + " [aplikace se ukončuje, čas požadavku na ukončení: " + Enviroment.ZaviraniAplikaceZahajeno.ToString() + "]";

                cErrorLog.ErrorType = errorType.Replace("'", "''");
                cErrorLog.ErrorMessage = errorMessage.Replace("'", "''");

                DBString CallStack = " ";

                if (Stack == null)
                    Stack = makeStackArray(exOld);

                // One line per frame in the form "line method file"; columns with an empty method,
                // such as the placeholder or empty split entries, are skipped.
                for (int i = 0; i < Stack.GetLength(1); i++)
                {
                    if (Stack[0, i].ToString() != null)
                        if (Stack[0, i].ToString().Length != 0)
                            CallStack += Stack[2, i] + " " + Stack[0, i] + " " + Stack[1, i] + "\n";
                }
                cErrorLog.CallStack = CallStack.Replace("'", "''");
                // The ex.Data entries are appended after the call stack as "[key]=value" lines.
                cErrorLog.CallStack += "\nException data:\n" + vratExceptionData(exOld);
                cErrorLog.SqlMessageNumber = sqlMessageNumber;

                cErrorLog.SqlLineNumber = sqlLineNumber;

                cErrorLog.SqlServer = string.IsNullOrEmpty(sqlServer)?null:sqlServer.Replace("'", "''");
                cErrorLog.Port = port;
                cErrorLog.Session_ID = session;
                cErrorLog.SqlProcName = string.IsNullOrEmpty(sqlProcName) ? null : sqlProcName.Replace("'", "''");

                // SPID and the SQL command come from the static fields set by UserErrors, and they
                // are stored only when a procedure name was given.
                if (sqlProcName != null)
				{
					cErrorLog.SPID = spid;
					if (!sqlcmd.IsNull) cErrorLog.SqlCommand = sqlcmd.ToString().Replace("'", "^");
				}

                if (!Enviroment.BezimBezDatabaze)
                {
                    // With no database the record is built but never saved, and the returned name
                    // stays "".
                    fileName = cErrorLog.ClientSave();
                }
                // Set only after every step succeeded; UserErrors reads it right after the call.
                bLogSuccess = true;
            }
            catch (Exception)
            {
                bLogSuccess = false;
            }
            return fileName;
        }

        /// <summary>
        /// Each ex.Data entry becomes "[key]=value" followed by a newline; an exception without
        /// data gives "".
        /// </summary>
        private static string vratExceptionData(Exception ex)
        {
            string exceptionData = "";
            if (ex.Data.Keys.Count > 0)
            {
                foreach (DictionaryEntry item in ex.Data)
                {
                    exceptionData += "[" + item.Key.ToString() + "]=" + item.Value.ToString() + "\n";
                }
            }
            return exceptionData;
        }

        /// <summary>
        /// Same format as vratExceptionData but one array element per entry and no newline; the
        /// result is null, not empty, when there is no data.
        /// </summary>
        private static string[] vratExceptionDataArray(Exception ex)
        {
            string[] Data = null;
            if (ex.Data.Keys.Count > 0)
            {
                Data = new string[ex.Data.Keys.Count];

                int i = 0;
                foreach (DictionaryEntry item in ex.Data)
                {
                    Data[i] = "[" + item.Key + "]=" + item.Value;
                    i++;
                }
            }
            return Data;
        }

        /// <summary>
        /// Runs the action and hands any exception to UserErrorsDeveloperOnly, so only developers
        /// see it and for everyone else it is absorbed silently.
        /// </summary>
        public static void UserErrorsDeveloperOnlyHandled(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                UserErrorsDeveloperOnly(ex);
            }
        }
    }
}
