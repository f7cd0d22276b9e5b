/*
 * Sends scheduled report e-mails on the server. The scheduler entry point logs in under a fixed
 * account, loads every timer whose next send time has passed and handles each one in turn. For a
 * timer with recipients it first advances and saves the schedule, then asks the report service for
 * the rendered report, optionally signs and zips it, mails it and writes one log row per recipient
 * with status, SHA-1 hash, size and duration. SpocitejNasledujiciOdeslani works out the next send
 * time from fixed, weekly or monthly settings and from count and date limits. A static lock keeps
 * scheduler passes from overlapping within the process.
 */
using CYVETO.MileRio.Attribute;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using CYVETO.MileRio.Security;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Data;
using System.Xml;
using CYVETO.Framework;

namespace CYVETO.MileRio.RDReports
{
    [ServerSide(ServerMode.Server)]
    class cRDTimerSingl : cBaseForSingl
    {
        /// <summary>
        /// Account name used both to log in and to look up the database server and name for
        /// scheduler passes.
        /// </summary>
        private static string loginName = "RDTimer";

        /// <summary>
        /// Static, so every instance shares it and only one scheduler pass runs at a time per
        /// process.
        /// </summary>
        private static object locker = new object();

        private const Compression.CompressionLevelEnum COMPRESSION_LEVEL = Compression.CompressionLevelEnum.Maximum;

        /// <summary>
        /// Result of createAttachment: the mail attachment, the final bytes it streams after any
        /// signing or zipping, and their length in bytes.
        /// </summary>
        private struct attachmentInfo
        {
            public Attachment Attachment;
            public byte[] AttachmentBytes;
            public int Size;
        }

        [MethodSingl]
        public void SpustCasovaceScheduler()
        {
            lock (locker)
            {
                DBGuid sId = null;
                try
                {
                    sId = AutoLogin.Login(loginName);
                    var info = AutoLogin.GetActionInfo(loginName);
                    SpustCasovace(sId, info.DbServer, info.DbName);
                }
                finally
                {
                    // Runs even when login, the lookup or a timer fails, so each pass ends its
                    // session.
                    AutoLogin.Logout(sId);
                }
            }
        }

        [MethodSingl]
        public void SpustCasovace(DBGuid sId, string dbServerName = null, string dbName = null)
        {
            DateTime now = Enviroment.ServerInfo.Now;
            // Only timers whose next send time is at or before the server's current time are due.
            string where = string.Format(" nasledujiciOdeslani <= '{0}' ", UserFunction.GetDateTimeWhere(now));
            List<cRDTimer> list = cRDTimer.LoadToList(sId, where);

            foreach (cRDTimer timer in list)
                SpustCasovac(sId, timer, dbServerName, dbName);
        }

        [MethodSingl]
        public void SpustCasovac(DBGuid sId, cRDTimer timer, string dbServerName = null, string dbName = null)
        {
            // Timers without recipients are skipped entirely. They are not sent, logged or
            // rescheduled, so they stay due on the next pass.
            if (timer.Recipients.Any())
            {
                var recipients = timer.Recipients.Select(p => p.Email.ToString()).ToList();

                Stopwatch sw = new Stopwatch();
                DateTime timeOdeslani = Enviroment.ServerInfo.Now;
                string mHash = "";
                int mSize = 0;
                // status keeps the success text unless an exception is caught below. The hash and
                // size stay empty and zero if the failure comes before they are computed.
                string status = "Odesláno";

                try
                {
                    bool plusOne = true;
                    // The count and next time are saved before the report is built, so a timer
                    // that fails later is still rescheduled rather than retried on the next pass.
                    // plusOne measures the next time from the current moment instead of from
                    // midnight.
                    timer.PocetOdeslani = timer.PocetOdeslani + 1;
                    DateTime maxTime = SpocitejNasledujiciOdeslani(timer, plusOne);
                    timer.NasledujiciOdeslani = maxTime;
                    timer.PosledniOdeslani = timeOdeslani;
                    timer.ServerSave();

                    RDReportParameter parameter = new RDReportParameter();
                    parameter.DBServerName = dbServerName;
                    parameter.DBName = dbName;
                    parameter.CRDDatovyZdroj_id = timer.CRDDatovyZdroj_id.ToString();
                    parameter.CRDReportDefinition_id = timer.CRDReportDefinition_id.ToString();
                    parameter.CUzivatel_id = timer.CUzivatel_id.ToString();
                    parameter.SessionId = sId;
                    if (!string.IsNullOrEmpty(timer.Filtr.ToString()))
                    {
                        parameter.Filtr = getClearFilter(timer.Filtr.ToString());
                        parameter.FiltrCesky = timer.FiltrCesky.ToString();
                    }
                    parameter.Format = timer.GetFormatSestavy();

                    // The stopwatch covers only report rendering, not attachment building or
                    // sending, and that is the duration the log records.
                    sw.Start();
                    RDReportAttachment report = cRDReportDefinitionSingl_Proxy.GetReport(parameter);
                    sw.Stop();

                    string subject = "Sestava";
                    if (!string.IsNullOrEmpty(timer.MailSubject.ToString()))
                        subject = timer.MailSubject.ToString();

                    // Signing applies only to PDF output, whatever the timer flag says.
                    bool podepsatSestavu = ((report.Format == cRDTimer.FormatSestavyEnum.PDF) && timer.PodepsatSestavu.ToBoolean());
                    attachmentInfo info = createAttachment(sId.ToString(), "sestava", report, timer.Zipovat.ToBoolean(), podepsatSestavu, timer.CasoveRazitko.ToBoolean());
                    List<Attachment> atts = new List<Attachment>() { info.Attachment };
                    string bodyMail = timer.MailBody.IsNull ? "Sestava" : timer.MailBody.ToString();
                    string fromMailAccount = cParametry.DejHodnotu("MAILEmail", sId, "EL");

                    // The hash covers the final attachment bytes after any signing or zipping,
                    // written as 40 uppercase hex characters.
                    mHash = BitConverter.ToString(new SHA1CryptoServiceProvider().ComputeHash(info.AttachmentBytes)).Replace("-", "");
                    // Size is logged in thousands of bytes, truncated: 2500 bytes gives 2.
                    if (info.Size > 0) mSize = info.Size / 1000;

                    EmailSender email = new EmailSender(sId);
                    email.SendWithoutNotification(subject, bodyMail, recipients, fromMailAccount, atts);
                }
                catch (Exception ex)
                {
                    status = string.Format("Chyba: {0};", ex.ToString());
                }
                finally
                {
                    // Runs on success and failure alike and writes one row per recipient, all
                    // sharing the same status, hash, size and duration.
                    List<cRDTimerMailLog> mailLog = new List<cRDTimerMailLog>();
                    foreach (string recipient in recipients)
                        mailLog.Add(new cRDTimerMailLog(sId)
                        {
                            CRDTimer_id = timer.ID,
                            DatumOdeslani = timeOdeslani,
                            HashPrilohy = mHash,
                            MailTo = recipient,
                            DobaZpracovani = (int)sw.ElapsedMilliseconds,
                            VelikostPrilohy = mSize,
                            Status = status
                        });

                    mailLog.ForEach(mail => mail.ServerSave());
                }
            }
        }

        [MethodSingl]
        public DateTime SpocitejNasledujiciOdeslani(cRDTimer timer, bool aktualniCas = false)
        {
            // DateTime.MaxValue means there is no further send. The method starts from the fixed
            // date, the stored next time or the start date, then moves forward to the first
            // allowed weekday or month not before the reference. Finally it sets the day and the
            // launch hour and minute.
            DateTime returnTime = DateTime.MaxValue;

            // With aktualniCas the reference is the current moment. Otherwise it is today's
            // midnight, so a launch time earlier today does not yet count as past.
            DateTime datumReference = aktualniCas ? Enviroment.ServerInfo.Now : Enviroment.ServerInfo.Now.Date;
            cRDTimer.TypCasovaniEnum casovani = timer.GetTypCasovani();
            if (casovani == cRDTimer.TypCasovaniEnum.Pevne)
            {
                // A fixed timer fires once, and a date-time not after the reference gives
                // MaxValue.
                DateTime dtPevDatSpust = cRDTimer.ConcatDateAndTime(timer.PevneDatum.ToDateTime(), timer.CasSpusteni.ToDateTime());
                if (dtPevDatSpust.CompareTo(datumReference) > 0)
                    returnTime = dtPevDatSpust;
                else
                    returnTime = DateTime.MaxValue;
            }
            else
            {
                returnTime = timer.NasledujiciOdeslani.IsNull ? timer.Zacatek.ToDateTime() : timer.NasledujiciOdeslani.ToDateTime();
            }

            if (casovani == cRDTimer.TypCasovaniEnum.Tydne && timer.Tydne != 0)
            {
                // Steps a day at a time until the weekday is in the Tydne mask and the time is not
                // before the reference. For example, with Monday and Thursday set and a Monday
                // slot already passed, it moves on to Thursday.
                while (!containsDay((int)timer.Tydne, returnTime.DayOfWeek) || returnTime.CompareTo(datumReference) < 0)
                    returnTime = returnTime.AddDays(1);
            }
            if (casovani == cRDTimer.TypCasovaniEnum.Mesicne && timer.Mesicne != 0)
            {
                // Steps a month at a time until the month is in the Mesicne mask, has at least
                // DenVMesici days and is not before the reference. With DenVMesici 31, April is
                // skipped.
                while (!containsMonth((int)timer.Mesicne, returnTime, (int)timer.DenVMesici) || returnTime.CompareTo(datumReference) < 0)
                    returnTime = returnTime.AddMonths(1);
            }

            // Monthly timers land on DenVMesici and others keep the day found above. Hour and
            // minute come from CasSpusteni, and seconds are dropped.
            int den = (casovani == cRDTimer.TypCasovaniEnum.Mesicne) ? (int)timer.DenVMesici : returnTime.Day;
            returnTime = new DateTime(returnTime.Year, returnTime.Month, den, timer.CasSpusteni.ToDateTime().Hour, timer.CasSpusteni.ToDateTime().Minute, 0);

            if (!timer.KonecPocet.IsNull && timer.KonecPocet > 0 && !timer.PocetOdeslani.IsNull)
            {
                // PocetOdeslani has already been incremented for the current send, so with
                // KonecPocet 3 the timer stops once the count reaches 3.
                if ((int)timer.KonecPocet <= (int)timer.PocetOdeslani)
                    returnTime = DateTime.MaxValue;
            }
            // Only the date parts are compared, so a send on KonecDatum itself is still allowed.
            if (!timer.KonecDatum.IsNull && returnTime.Date > timer.KonecDatum.ToDateTime().Date)
                returnTime = DateTime.MaxValue;

            return returnTime;
        }

        private bool containsDay(int tydne, DayOfWeek dayOfWeek)
        {
            // Converts the weekday to its single flag and tests it against the timer's mask.
            return ((cRDTimer.DnyEnum)tydne).HasFlag(parseDnyVTydnu(dayOfWeek));
        }

        private bool containsMonth(int mesicne, DateTime date, int denVMesici)
        {
            bool result = true;

            // Month m maps to bit 2^(m-1), so March is 4.
            result = ((cRDTimer.MesiceEnum)mesicne).HasFlag((cRDTimer.MesiceEnum)(int)Math.Pow(2, date.Month - 1));

            // Rejects months too short for DenVMesici, such as February for 30.
            result = result && (!(DateTime.DaysInMonth(date.Year, date.Month) < denVMesici));

            return result;
        }

        private cRDTimer.DnyEnum parseDnyVTydnu(DayOfWeek dayOfWeek)
        {
            // DayOfWeek counts Sunday as 0. Moving it to 7 makes Monday bit 1 and Sunday bit 64.
            int den = (int)dayOfWeek;
            if (den == 0) den = 7;

            return (cRDTimer.DnyEnum)(int)Math.Pow(2, den - 1);
        }

        private attachmentInfo createAttachment(string sessionId, string name, RDReportAttachment report, bool zip, bool podepsatSestavu, bool casoveRazitko)
        {
            attachmentInfo result;

            // Formats not handled by the switch fall back to plain text with a .txt name.
            string mediaType = "text/plain";
            string fileExtension = ".txt";
            switch (report.Format)
            {
                case cRDTimer.FormatSestavyEnum.Excel:
                    mediaType = "application/vnd.ms-excel";
                    fileExtension = ".xls";
                    break;
                case cRDTimer.FormatSestavyEnum.CSV:
                    mediaType = "text/plain";
                    fileExtension = ".csv";
                    break;
                case cRDTimer.FormatSestavyEnum.PDF:
                    mediaType = "application/pdf";
                    fileExtension = ".pdf";
                    break;
                case cRDTimer.FormatSestavyEnum.XML:
                    mediaType = "application/xml";
                    fileExtension = ".xml";
                    break;
                case cRDTimer.FormatSestavyEnum.Image:
                    mediaType = "image/tiff";
                    fileExtension = ".tiff";
                    break;
            }

            // Signing happens before zipping, so the signature covers the rendered report and the
            // zip wraps the signed bytes.
            if (podepsatSestavu)
            {
                ServerBasedTSAC tsa = new ServerBasedTSAC();
                string hash64 = Convert.ToBase64String(report.Attachment);
                // The report goes to the signing service as Base64, and the signed result comes
                // back as Base64 and replaces the report bytes.
                string signedHash64 = tsa.SignAndTimeStampServerSide(false, hash64, casoveRazitko, sessionId);
                report.Attachment = Convert.FromBase64String(signedHash64);
            }

            if (zip)
            {
                // The zip holds one entry named with the original extension, for example
                // sestava.pdf inside sestava.zip.
                report.Attachment = Compression.Zip.CreateZipFromStream(new MemoryStream(report.Attachment), name + fileExtension, COMPRESSION_LEVEL);
                fileExtension = ".zip";
                mediaType = "application/zip";
            }

            Attachment attachment = new Attachment(new MemoryStream(report.Attachment), name + fileExtension, mediaType);
            // Size is the final byte count that the mail log uses.
            result = new attachmentInfo() { Attachment = attachment, Size = report.Attachment.Length, AttachmentBytes = report.Attachment };
            return result;
        }


        /// <summary>
        /// Z xml filtru vytáhne klausuli  WHERE
        /// </summary>
        private string getClearFilter(string filtrXml)
        {
            // Reads the XML into a DataSet, looks in its first table for a row whose key is
            // 'where' and returns that row's value. When there are no rows or no such row, the
            // result is an empty string.
            string result = "";
            System.IO.StringReader theReader = new System.IO.StringReader(filtrXml);
            DataSet theDataSet = new DataSet();
            // DTDs are ignored and no resolver is set, so parsing does not load external
            // resources.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            theDataSet.ReadXml(XmlReader.Create(theReader, settings));
            // Requires at least one table in the parsed XML, and only the first table is
            // consulted.
            if (theDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow[] drs = theDataSet.Tables[0].Select("key = 'where'");
                if (drs.Any()) result = drs[0]["value"].ToString();
            }
            return result;
        }
    }
}
