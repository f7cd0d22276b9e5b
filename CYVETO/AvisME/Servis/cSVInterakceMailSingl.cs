/*
 * Polls each active mailbox record over POP3 on a schedule and treats every fetched message as a
 * request to run an interaction action described in its body. SpustInterakceMail decrypts each
 * mailbox's credentials, connects, reads messages with loadEmailMessagesNew and passes each one to
 * zpracujMailInterkceNew. That method parses the body into an InterakceMail, invokes the
 * configured method by reflection, logs the message and marks the message for deletion. On success
 * it marks the stored run parameters processed in one transaction. Failures call the action's
 * error method and mail a report to addresses held in a GC parameter. zpracujMailInterkce and
 * loadEmailMessages do the same work over Pop3MailClient with their own MIME decoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYVETO.MileRio.Mail;
using CYVETO.MileRio.Security;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;

namespace CYVETO.AvisME.Servis
{
    /// <summary>
    /// The class has no fields, so every method works only with its arguments, chiefly the session
    /// id sId, which is passed down to every data, parameter and mail call.
    /// </summary>
    [ServerSideAttribute(ServerMode.Singleton)]
    public class cSVInterakceMailSingl : cBaseForSingl
    {
        [MethodSinglAttribute]
        public void SpustInterakceMailScheduler()
        {
            string note = "spuštění interakce e-mail";
            // SpustInterakceMail is handed over as the method to run under the login named by
            // cSVInterakceMail.LoginName, with the note as its description.
            cScheduler.LoginAndRunSchedulerMethod(SpustInterakceMail, cSVInterakceMail.LoginName, note);
        }

        [MethodSinglAttribute]
        public void SpustInterakceMail(DBGuid sId)
        {
            // Connect is outside the inner try, so a failed connection lands in this outer catch,
            // and the remaining mailboxes are not processed in this run.
            try
            {
                cSVInterakceMail selfItemSVW = new cSVInterakceMail(sId);
                // Only mailbox rows flagged active are polled; HL is the table alias used by
                // LoadToList's query.
                string sqlWhere = "HL.[active] = 1";


                List<cSVInterakceMail> seznamSVW = selfItemSVW.LoadToList<cSVInterakceMail>(sqlWhere);
                // The SSL flag is read once per run from the SV parameter POP3UseSSL and applied
                // to every mailbox.
                bool enabledSSL = (bool)UserFunction.GetBoolFromString((string)cParametry.DejHodnotu("POP3UseSSL", sId, "SV"));
                foreach (cSVInterakceMail itemSVW in seznamSVW)
                {
                    // Builds server, port, user and the decrypted password from the mailbox row.
                    Pop3Connection connection = setPop3Connection(itemSVW);

                    // A new client is created for each mailbox, so the POP3 sessions never
                    // overlap.
                    OpenPop.Pop3.Pop3Client pop3Client = new OpenPop.Pop3.Pop3Client();
                    pop3Client.Connect(connection.Server, connection.Port, enabledSSL);

                    try
                    {
                        // A failed login is logged in the catch below and the client is still
                        // disconnected; the next mailbox is then processed.
                        pop3Client.Authenticate(connection.User, connection.Password);
                        // Auto-responses and unreadable messages have already been deleted and
                        // reported inside the loader, so only candidate requests come back.
                        List<cMail> messageList = loadEmailMessagesNew(sId, pop3Client, itemSVW);

                        foreach (cMail mail in messageList)
                        {
                            // zpracujMailInterkceNew catches errors from parsing and running the
                            // action. Errors thrown from its finally block (logging, marking
                            // processed, deletion) reach the catch below and skip the rest of this
                            // mailbox.
                            zpracujMailInterkceNew(sId, itemSVW, mail, pop3Client);
                        }

                    }
                    catch (Exception ex)
                    {
                        CYVETO.MileRio.CYVETOError.ErrorLog(ex, null, Enviroment.ServerInfo.Now, "cSVInterakceMailSingl", "", "", ex.GetType().ToString(), ex.Message, (DBInt)(string)null, "-", "", sId, (DBString)"-", "-", -1);
                    }
                    finally
                    {
                        // The POP3 server removes messages marked with DeleteMessage only when the
                        // session ends with QUIT, which Disconnect sends. Without it the same
                        // mails would be fetched again in the next run.
                        pop3Client.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETO.MileRio.CYVETOError.ErrorLog(ex, null, Enviroment.ServerInfo.Now, "cSVInterakceMailSingl", "", "", ex.GetType().ToString(), ex.Message, (DBInt)(string)null, "-", "", sId, (DBString)"-", "-", -1);
            }
        }


        /// <summary>
        /// Runs one request mail: parses the body, rejects requests already handled, invokes the
        /// action, and always logs and deletes the mail whether it succeeded or failed.
        /// </summary>
        private void zpracujMailInterkceNew(DBGuid sId, cSVInterakceMail itemMail, cMail mail, Pop3Client pop3Client)
        {
            bool successResult = false;
            // Created before the try so that the catch and finally can read its fields even when
            // InitInterakce throws part way.
            InterakceMail InterakceMail = new InterakceMail();

            // tady vnitrni try catch, aby mohlo byt odeslano info o chybe
            // plus at se zachytava i null reference pri parsovani mailu
            try
            {
                // try catch uvnitr timeto coz, aby se zahodil mail i s neprovedenim Interakce (tj. se nezpracuje v dalsim cyklu schedulleru)

                InterakceMail.InitInterakce(sId, mail.Body);
                // An empty XML means the body carried no interaction parameters. Nothing is run,
                // but the finally block still logs and deletes the mail.
                if (!String.IsNullOrEmpty(InterakceMail.XmlParametryInterakce))
                {
                    // kontrola, jestli mail uz nebyl nejak zpracovan!
                    if (!InterakceMail.ParametrSpusteni.DatumZpracovani.IsNull || (((Dictionary<String, object>)InterakceMail.BodyParams).ContainsKey("zpracovan") && (bool)((Dictionary<String, object>)InterakceMail.BodyParams)["zpracovan"]))
                    {
                        // A request counts as handled when its run parameter has a DatumZpracovani
                        // or its body params carry zpracovan = true, both written by
                        // setParametryInterakceZpracovano. Throwing here sends it through the
                        // error path, so the error method runs and a report is mailed.
                        throw new Exception("Požadavek již byl zpracován.");
                    }

                    // Invokes the configured assembly, class and method with MailObjectParams. The
                    // returned object is cast to bool, and only true leads to marking the run
                    // parameters processed.
                    successResult = (bool)cSchedulerSingl.SpustMedotuZAssembly(InterakceMail.AkceMetoda.Assembly, InterakceMail.AkceMetoda.Trida, InterakceMail.AkceMetoda.Metoda, InterakceMail.MailObjectParams);
                }
            }
            catch (Exception ex)
            {
                // velmi dulezite nehazet do "pryc" na CCMailHandler (scheduler)
                // tzn. minimalne jen logovat a logovat pripadnou chybu při odesílaní e-mailu do uživatele
                String chyby = System.Environment.MachineName + " " + Enviroment.GetAppPath();
                // The error text holds the message, stack trace, machine name and application
                // path, one per line.
                String messageEx = ex.Message + System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + chyby + System.Environment.NewLine;

                // Passes the possibly half-initialised InterakceMail; odeslatMailChyba checks
                // AkceMetoda and MailObjectParams for null before using them.
                odeslatMailChyba(sId, mail, messageEx, itemMail, InterakceMail);
            }
            finally
            {
                // Every mail gets a log row, successful or not; the XML is null or empty when the
                // body was not parsed.
                logMessage(sId, itemMail.ID, mail, InterakceMail.XmlParametryInterakce);

                if (successResult)
                {
                    // Uses the run-parameter id found while parsing; an empty id is ignored by the
                    // callee.
                    setParametryPoInterakciZpracovane(sId, InterakceMail.CParametrSpusteni_id);
                }

                // mark message for deletion
                pop3Client.DeleteMessage(mail.MailBoxMessageId);
            }
        }

        /// <summary>
        /// Same flow as zpracujMailInterkceNew but over Pop3MailClient, deleting with DeleteEmail.
        /// </summary>
        private void zpracujMailInterkce(DBGuid sId, cSVInterakceMail itemMail, cMail mail, Pop3MailClient pop3Client)
        {
            bool successResult = false;
            InterakceMail InterakceMail = new InterakceMail();

            // tady vnitrni try catch, aby mohlo byt odeslano info o chybe
            // plus at se zachytava i null reference pri parsovani mailu
            try
            {
                // try catch uvnitr timeto coz, aby se zahodil mail i s neprovedenim Interakce (tj. se nezpracuje v dalsim cyklu schedulleru)

                InterakceMail.InitInterakce(sId, mail.Body);
                if (!String.IsNullOrEmpty(InterakceMail.XmlParametryInterakce))
                { 
                    // kontrola, jestli mail uz nebyl nejak zpracovan!
                    if(!InterakceMail.ParametrSpusteni.DatumZpracovani.IsNull || (((Dictionary<String,object>)InterakceMail.BodyParams).ContainsKey("zpracovan") && (bool)((Dictionary<String,object>)InterakceMail.BodyParams)["zpracovan"]))
                    {
                        throw new Exception("Požadavek již byl zpracován.");
                    }

                    successResult = (bool)cSchedulerSingl.SpustMedotuZAssembly(InterakceMail.AkceMetoda.Assembly, InterakceMail.AkceMetoda.Trida, InterakceMail.AkceMetoda.Metoda, InterakceMail.MailObjectParams);
                }
            }
            catch (Exception ex)
            {
                // velmi dulezite nehazet do "pryc" na CCMailHandler (scheduler)
                // tzn. minimalne jen logovat a logovat pripadnou chybu při odesílaní e-mailu do uživatele
                String chyby = System.Environment.MachineName + " " + Enviroment.GetAppPath();
                // Unlike the newer variant, the error text here also ends with the parsed mail
                // body.
                String messageEx = ex.Message + System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + chyby + System.Environment.NewLine + mail.Body.ToString();

                odeslatMailChyba(sId, mail, messageEx, itemMail, InterakceMail);
            }
            finally
            {
                logMessage(sId, itemMail.ID, mail, InterakceMail.XmlParametryInterakce);

                if (successResult)
                {
                    setParametryPoInterakciZpracovane(sId, InterakceMail.CParametrSpusteni_id);
                }

                // mark message for deletion
                pop3Client.DeleteEmail(mail.MailBoxMessageId);
            }
        }

        /// <summary>
        /// Error path for one request: first gives the action a chance to react through its error
        /// method, then mails the report. Exceptions from either step are only logged, so they
        /// never reach the mailbox loop.
        /// </summary>
        private void odeslatMailChyba(DBGuid sId, cMail mail, String exception, cSVInterakceMail itemMail, InterakceMail interakceMail)
        {
            try
            {
                // znovuspusteni Interakce, pokud je definovana zmetoda pri chybe
                if(interakceMail != null && interakceMail.AkceMetoda != null && interakceMail.MailObjectParams != null)
                {
                    // The original arguments are copied and the mail and error text are appended
                    // as two extra trailing arguments. For example, two original arguments become
                    // four, so the error method must accept the originals followed by a cMail and
                    // a string.
                    List<object> paramsMailObj = interakceMail.MailObjectParams.ToList();

                    paramsMailObj.Add(mail);
                    paramsMailObj.Add(exception);
                    // The extended array is written back onto interakceMail, so it keeps the two
                    // extra items after this call.
                    interakceMail.MailObjectParams = paramsMailObj.ToArray();
                    // MetodaNevyrizen is looked up in the same assembly and class as the main
                    // action method.
                    cSchedulerSingl.SpustMedotuZAssembly(interakceMail.AkceMetoda.Assembly, interakceMail.AkceMetoda.Trida, interakceMail.AkceMetoda.MetodaNevyrizen, interakceMail.MailObjectParams);
                }

                // The report is sent whether or not the error method ran, so a request with no
                // action definition still produces a report.
                odeslatMailChybaVyvoj(sId, mail, exception, itemMail, interakceMail);
            }
            catch (Exception ex)
            {
                // velmi dulezite nehazet do "pryc" na CCMailHandler (scheduler)
                // tzn. minimalne jen logovat a logovat pripadnou chybu při odesílaní e-mailu do uživatele
                CYVETO.MileRio.CYVETOError.ErrorLog(ex, null, Enviroment.ServerInfo.Now, "cSVInterakceMailSingl", "", "", ex.GetType().ToString(), ex.Message, (DBInt)(string)null, "-", "", sId, (DBString)"-", "-", -1);
            }

        }

        /// <summary>
        /// Builds and sends the error report; mail and interakceMail may each be null, and each
        /// section is added only when its source exists.
        /// </summary>
        private void odeslatMailChybaVyvoj(DBGuid sId, cMail mail, String exception, cSVInterakceMail itemMail, InterakceMail interakceMail)
        {
            EmailSender sender = new EmailSender(sId);
            String subject = "";
            String chybovyText = "";
            if (mail != null)
            {
                subject = mail.Subject.ToString();

                // A subject containing this text selects the agenda name shown in the report;
                // otherwise the name is left empty.
                if (subject.Contains("Schválit dovolenku"))
                {
                    chybovyText = "Dovolenky k potvrzení";
                }
            }
            // Placeholders: {0} subject, {1} line break, {2} error text, {3} agenda name. The
            // format uses them in the order subject, break, sentence with agenda, two breaks,
            // error.
            String messageBody = string.Format("{0}{1}Při zpracování žádosti došlo k chybě, žádost je potřeba zpracovat v agendě {3}. {1}{1}{2}", subject, Environment.NewLine, exception, chybovyText);

            List<String> komu = new List<string>();
            // The subject is extended by ref only after the body is built, so the body keeps the
            // original subject and only the outgoing subject gets the addition.
            InterakceMailUtils.GetDodatekKPredmetu(sId, ref subject);

            if (interakceMail != null)
            {
                // Adds the run-parameter id and XML for diagnosis; the message loaders pass null
                // here, so their reports omit this section.
                messageBody += string.Format("{2}{2}cParametrSpusteni_id:'{0}',xml:{1}", interakceMail.CParametrSpusteni_id, interakceMail.XmlParametryInterakce, Environment.NewLine);
            }

            if (mail != null)
            {
                if (!string.IsNullOrEmpty(mail.RawMail))
                {
                    // The raw text is appended first and the parsed body second, each after a
                    // blank line and a heading.
                    messageBody += string.Format("{0}{0}RawMail:{0}{1}", Environment.NewLine, mail.RawMail);
                }
                if (!string.IsNullOrEmpty(mail.Body.ToString()))
                {
                    messageBody += string.Format("{0}{0}ParsedMail:{0}{1}", Environment.NewLine, mail.Body.ToString());
                }
            }

            // Fills komu from the GC parameter; the list stays empty when the parameter is unset.
            setKomuPoslatMailChybaInterakce(sId, komu);

            if (komu.Count > 0)
            {
                // Nothing is sent without recipients; the report goes out without notification,
                // using the adjusted subject.
                sender.SendWithoutNotification(messageBody, komu, null, mail.To.ToString(), subject);
            }

        }

        /// <summary>
        /// Recipients come from GC_MailChybaInterakce: whitespace is removed, the value is split on
        /// semicolons and empty entries are dropped. For example, "A; ;B;" becomes "A;;B;", splits
        /// into A, empty, B, empty, and yields two recipients.
        /// </summary>
        private void setKomuPoslatMailChybaInterakce(DBGuid sId, List<String> komu)
        {
            String gcChybaMail = cParametry.DejHodnotu("GC_MailChybaInterakce", sId, "GC");

            if (!String.IsNullOrEmpty(gcChybaMail))
            {
                String[] gcChyabMailsSplit = InterakceMail.RemoveWhiteSpaceChars(gcChybaMail).Split(';');

                foreach (String chybaMail in gcChyabMailsSplit)
                {
                    if (!String.IsNullOrEmpty(chybaMail))
                    {
                        komu.Add(chybaMail);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the run parameter by id, then every record sharing its ZaznamUID, and marks that
        /// whole group processed so none of its requests run again.
        /// </summary>
        private void setParametryPoInterakciZpracovane(DBGuid sId, string parametryInterakce_id)
        {
            if (!String.IsNullOrEmpty(parametryInterakce_id))
            {
                cParametrSpusteni itemCParametrSpusteni = new cParametrSpusteni(sId);
                itemCParametrSpusteni.ServerLoad(parametryInterakce_id);

                List<cParametrSpusteni> parametryInterakceOriginal = itemCParametrSpusteni.LoadToList<cParametrSpusteni>(String.Format(" zaznamUID = '{0}' ", itemCParametrSpusteni.ZaznamUID));

                setParametryInterakceZpracovano(parametryInterakceOriginal);
            }
        }

        /// <summary>
        /// Nastaví z e servisní služby požadavek jako zpracovaný.
        /// </summary>
        [MethodSinglAttribute]
        public void SetParametryInterakceMailZpracovane(DBGuid sId, string cParametrInterakceKey, string cParametrInterakceValue, string[] typyAkce)
        {
            // Entry point for marking requests processed from outside mail handling, by an
            // additional-info key and value, limited to the given action types.
            CYVETODataProviderParameters parametr = new CYVETODataProviderParameters();
            parametr.Add("key", cParametrInterakceKey);
            parametr.Add("value", cParametrInterakceValue);
            // The action types are joined into one quoted list passed as a single parameter value.
            // For example, A and B become 'A','B', and an empty array becomes ''.
            string typyAkceValue = "'" + String.Join("','", typyAkce) + "'";
            parametr.Add("typyAkce", typyAkceValue);

            // id by mel patrit jen jednomu 
            System.Data.DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cSVInterakceMailParametrySpusteni", sId, parametr);

            // Without matching rows nothing is changed.
            if (dt != null && dt.Rows.Count > 0)
            {
                string[] ids = UserFunction.GetPoleSloupceZDataTable(dt, "id", false);
                // The id column values are loaded back as full records through a temporary table
                // keyed on HL.[id].
                List<cParametrSpusteni> parametryInterakceOriginal = UserFunctionSingl_Proxy.GetListUseTempTable<cParametrSpusteni>(sId, ids, "HL.[id]");

                setParametryInterakceZpracovano(parametryInterakceOriginal);
            }
        }

        /// <summary>
        /// Marks every record in the list processed inside one transaction opened on the first
        /// record. An empty list changes nothing.
        /// </summary>
        private void setParametryInterakceZpracovano(List<cParametrSpusteni> listParametryInterakce)
        {
            cParametrSpusteni itemOld = listParametryInterakce.FirstOrDefault();

            if (itemOld != null)
            {
                itemOld.BeginTransaction();

                try
                {
                    // pokus zachovat vsechny atributy
                    foreach (cParametrSpusteni aktCParametrSpusteni in listParametryInterakce)   
                    {
                        CYVETODataProviderParameters additionalParams = new CYVETODataProviderParameters();
                        // The first record's DalsiInfo is deserialized for every record in the
                        // loop, so each saved record gets that record's additional info with
                        // zpracovan set to true.
                        additionalParams = additionalParams.DeserializeToAdditionalParams(itemOld.DalsiInfo.ToString()) as CYVETODataProviderParameters;

                        additionalParams["zpracovan"] = true;
                        aktCParametrSpusteni.DalsiInfo = additionalParams.SerializeToXml();

                        // This date is what zpracujMailInterkceNew checks to reject a repeated
                        // request.
                        aktCParametrSpusteni.DatumZpracovani = Enviroment.ServerInfo.Now;

                        aktCParametrSpusteni.ServerSave();
                    }

                    itemOld.CommitTransaction();
                } 
                catch (Exception)
                {
                    // Rolls back every save in the loop, then rethrows, so a caller inside a
                    // finally block passes the error up to the mailbox-level catch.
                    itemOld.RollbackTransaction();
                    throw;
                }
            }
        }

        private Pop3Connection setPop3Connection(cSVInterakceMail itemMail)
        {
            Cipher cipher = new Cipher();
            // The mailbox row stores the password encrypted; Cipher.Decrypt yields the plain value
            // used only for Authenticate.
            string pop3Pass = cipher.Decrypt(itemMail.Password.ToString());
            Pop3Connection pop3Conn = new Pop3Connection() { Server = itemMail.Server.ToString(), Port = itemMail.Port.ToInt32(), User = itemMail.User.ToString(), Password = pop3Pass };
            return pop3Conn;
        }

        /// <summary>
        /// Reads every message from an OpenPop session into cMail objects. POP3 message numbers
        /// start at 1, hence the loop from 1 to the count.
        /// </summary>
        private List<cMail> loadEmailMessagesNew(MileRio.DBGuid sId, OpenPop.Pop3.Pop3Client pop3Client, cSVInterakceMail itemMail)
        {
            List<cMail> messageList = new List<cMail>();

            int mailCount = pop3Client.GetMessageCount();
            if(mailCount > 0)
            {
                for (int i = 1; i <= mailCount; i++)
                {
                    cMail mail = new cMail(sId);
                    try
                    {
                        OpenPop.Mime.Message message = pop3Client.GetMessage(i);
                        // The number is kept so that zpracujMailInterkceNew can delete the same
                        // message later in this session.
                        mail.MailBoxMessageId = i;

                        // The raw bytes are decoded as UTF-8 for logging and reports, regardless
                        // of the message's declared charset.
                        mail.RawMail = System.Text.Encoding.UTF8.GetString(message.RawMessage);

                        bool isAutoResponse = false;
                        if (message.Headers.UnknownHeaders != null && message.Headers.UnknownHeaders.Count > 0)
                        {
                            // A message carrying the X-Auto-Response-Suppress header counts as an
                            // automatic response; it is deleted below without processing.
                            isAutoResponse = message.Headers.UnknownHeaders.AllKeys.Any(h => h == "X-Auto-Response-Suppress");
                        }

                        List<MessagePart> mailParts = message.FindAllTextVersions();
                        // Text versions come first and attachments after; all of their texts are
                        // concatenated into one body, in that order.
                        mailParts.AddRange(message.FindAllAttachments());
                        mail.From = message.Headers.From.Address;
                        // All To addresses are joined with semicolons.
                        mail.To = String.Join(";", message.Headers.To.Select(h => h.Address));
                        mail.Cas = message.Headers.Date;
                        mail.Message_ID = message.Headers.MessageId;

                        mail.Subject = message.Headers.Subject;
                        string body = "";

                        foreach (var part in mailParts)
                        {
                            body += part.GetBodyAsText();
                        }
                        mail.Body = body;

                        if (!isAutoResponse)
                        {
                            messageList.Add(mail);
                        }
                        else
                        {
                            pop3Client.DeleteMessage(mail.MailBoxMessageId);
                        }
                    }
                    catch (Exception ex)
                    {
                        string chyba = "E-mail se nepodařilo načíst" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace;
                        // An unreadable message is deleted by its number and reported; the report
                        // may show a partly filled mail.
                        pop3Client.DeleteMessage(i);
                        odeslatMailChybaVyvoj(sId, mail, chyba, itemMail, null);
                    }
                }
            }

            return messageList;
        }

        /// <summary>
        /// Older loader over Pop3MailClient. It reads the id list, decodes each message with
        /// MimeMessage, and has no auto-response filtering.
        /// </summary>
        private List<cMail> loadEmailMessages(MileRio.DBGuid sId, Pop3MailClient pop3Client, cSVInterakceMail itemMail)
        {
            List<cMail> messageList = new List<cMail>();

            int messageCount;
            int mailboxSizeInOctets;

            pop3Client.GetMailboxStats(out messageCount, out mailboxSizeInOctets);

            if (messageCount > 0)
            {
                List<int> uids;
                // Each id is used both to fetch the raw mail and later to delete it.
                pop3Client.GetEmailIdList(out uids);

                cMail mail;
                string emailString;
                MimeMessage mimeString;

                foreach (var uidIndex in uids)
                {
                    mail = new cMail(sId);
                    try
                    {
                        pop3Client.GetRawEmail(uidIndex, out emailString);
                        mail.RawMail = emailString;

                        mimeString = new MimeMessage();
                        mimeString.LoadBody(emailString);

                        mail.MailBoxMessageId = uidIndex;
                        mail.From = mimeString.From;
                        mail.To = mimeString.To;
                        mail.Cas = mimeString.Date;

                        // A missing Message-ID is replaced by a new GUID. Otherwise angle brackets
                        // are removed and / : ? * " \ | become underscores; for example <a/b:c>
                        // becomes a_b_c.
                        string messageID = mimeString.GetFieldValue("Message-ID");
                        if (String.IsNullOrEmpty(messageID))
                            mail.Message_ID = Guid.NewGuid().ToString();
                        else 
                            mail.Message_ID = messageID.Replace("<", "").Replace(">", "").Replace("/", "_").Replace(":", "_").Replace("?", "_").Replace("*", "_").Replace('"', '_').Replace('\\', '_').Replace("|", "_"); 
                        // An empty subject becomes "nevyplněno"; otherwise line breaks are removed
                        // and underscores turned into spaces.
                        mail.Subject = String.IsNullOrEmpty(mimeString.Subject) ? "nevyplněno" : removeNewLineChars(mimeString.Subject).Replace("_", " ");

                        mail.Body = decodeMail(mimeString);

                        messageList.Add(mail);
                    }
                    catch (Exception ex)
                    {
                        string chyba = "E-mail se nepodařilo načíst" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace;
                        pop3Client.DeleteEmail(mail.MailBoxMessageId);
                        odeslatMailChybaVyvoj(sId, mail, chyba, itemMail, null);
                    }
                }
            }

            return messageList;
        }

        private string removeNewLineChars(String str)
        {
            return str.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Decodes the body. When the top part has no content of its own, it first finds the nested
        /// part that carries the interaction parameters.
        /// </summary>
        private string decodeMail(MimeBody msg)
        {
            // hledani spravneho podelementu vzhldem k vnorovani attachmentu
            if (String.IsNullOrEmpty(msg.MContent))
            {
                MimeBody foundMsg = null;
                findInterakceContent(msg, ref foundMsg);
                // When no part contains the marker, msg becomes null and the next line throws;
                // loadEmailMessages then deletes and reports the mail.
                msg = foundMsg;
            }

            // A part without a transfer encoding is decoded as 7bit.
            string encode = msg.TransferEncoding ?? MimeConst.Encoding7Bit;
            MimeCode code = MimeCodeManager.Instance.GetCode(encode);

            // for special cases with little mistake in mail
            code.Charset = msg.Charset;

            // Decodes with the part's own charset, set on the codec just above.
            String Body = code.DecodeToString(msg.MContent);
            return Body;
        }

        /// <summary>
        /// Depth-first search through childList for a part whose content, with whitespace removed,
        /// contains "ParametrInterakce". The ref result is shared across calls, and recursive calls
        /// return at once once it is set.
        /// </summary>
        private MimeBody findInterakceContent(MimeBody msg, ref MimeBody foundMsg)
        {
            if (foundMsg == null)
            {
                foreach (MimeBody aktMsg in msg.childList)
                {
                    if (aktMsg != null)
                    {
                        String message = InterakceMail.RemoveWhiteSpaceChars(aktMsg.MContent);
                        if (!String.IsNullOrEmpty(message) && message.Contains("ParametrInterakce"))
                        {
                            foundMsg = aktMsg;
                            break;
                        }
                        else
                        {
                            findInterakceContent(aktMsg, ref foundMsg);
                        }
                    }

                }
            }

            return foundMsg;
        }

        /// <summary>
        /// Writes one log row per mail. With a null mail only the mailbox id, the XML and the time
        /// are stored.
        /// </summary>
        private void logMessage(DBGuid sId, DBGuid cSVInterakceMail_id, cMail mail, string mailBodyXml)
        {
            cSvInterakceMailLog itemSvInterakceMailLog = new cSvInterakceMailLog(sId);
            itemSvInterakceMailLog.CSVInterakceMail_id = cSVInterakceMail_id;
            if (mail != null)
            {
                itemSvInterakceMailLog.MailBodyText = mail.Body;
                itemSvInterakceMailLog.MailOd = mail.From;
            }
            
            itemSvInterakceMailLog.MailBodyXml = mailBodyXml;
            itemSvInterakceMailLog.Zpracovano = Enviroment.ServerInfo.Now;
            itemSvInterakceMailLog.ServerSave();
        }

    }
}
