using System;
using System.Net.Mail;
using System.Collections;
using System.ServiceModel;

namespace CYVETO.MileRio.Mail
{
 /// <summary>
 /// Builds and sends one message per call through SmtpClient, with one To address, an optional
 /// single CC address, and files named by the keys of the attachment table.
 /// </summary>
 public class cWebMail
    {
        private MailMessage mail;
        private string strSmtpServer = null;

        private DBGuid sessionId = null;
        private DBString loginName = null;

        public cWebMail(string SMTPmailServer)
        {            
            strSmtpServer = SMTPmailServer;
        }

        /// <summary>
        /// The SMTP host is read from the "SMTPmailServer" parameter for the given session rather
        /// than passed in.
        /// </summary>
        public cWebMail(DBGuid sessionId, DBString loginName)
        {
            this.loginName = loginName; 
            this.sessionId = sessionId;
            strSmtpServer = cParametry.DejHodnotu("SMTPmailServer", sessionId,"GC");
        }

        public void SendMail(string fromValue, string toValue, string ccValue,
            string subjectValue, string bodyValue, Hashtable attachments, MailPriority priority)
        {
            SendMail(fromValue, toValue, ccValue, subjectValue, bodyValue, attachments, priority, false);
        }

        /// <summary>
        /// Each call replaces the stored message, so an instance holds only the last message it
        /// sent.
        /// </summary>
        public void SendMail(string fromValue, string toValue, string ccValue,
            string subjectValue, string bodyValue, Hashtable attachments, MailPriority priority, bool isBodyHtml)
        {
         
            mail = new MailMessage();
            // It is better to instantiate the fields instead of assigning the objects to
            // already instantiated MailAddressCollections.
            // MailAddress doesn't allow for empty initialisation, so the code throws
            // an exception if an invalid address is passed.

            mail.From = new MailAddress(fromValue);
            // toValue and ccValue are each parsed as a single address, so a list of several
            // addresses in one string is not split here.
            mail.To.Add(new MailAddress(toValue));
            if (ccValue != null && ccValue.Length > 0)
                mail.CC.Add(new MailAddress(ccValue));

            mail.Subject = subjectValue;
            mail.Body = bodyValue;
            mail.Priority = priority;
            mail.IsBodyHtml = isBodyHtml;

            // Only the keys are used, as file paths; the values of the table are ignored. A null
            // or empty table sends no attachments.
            if (attachments != null)
            {
                // enumerate the hashtable which contains Keys as the filenames
                // with respect filename you can get the fileattachment
                if (attachments.Count > 0)
                {
                    IDictionaryEnumerator enumKeyValue = attachments.GetEnumerator();
                    while (enumKeyValue.MoveNext())
                        mail.Attachments.Add(new Attachment(enumKeyValue.Key.ToString()));
                }
            }

            SmtpClient smtp = new SmtpClient(this.strSmtpServer);
            
            try
            {
                smtp.Send(this.mail);
            }
            catch (Exception)
            {
                throw;
            }   
            finally
            {
                this.mail.Dispose();
            }
        }
    }
}
