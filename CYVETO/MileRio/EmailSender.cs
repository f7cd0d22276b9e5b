using System.Collections.Generic;
using System.Net.Mail;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Odesílání e-mailů z aplikačního serveru (časovače sestav) přes SMTP server z parametru SMTPmailServer
    /// (modul GC), jako cWebMail.
    /// </summary>
    public class EmailSender
    {
        private readonly DBGuid sessionId;

        public EmailSender(DBGuid sessionId)
        {
            this.sessionId = sessionId;
        }

        /// <summary>
        /// Odešle jednu zprávu všem příjemcům bez upozornění v aplikaci; přílohy se připojí, jak jsou.
        /// </summary>
        public void SendWithoutNotification(string subject, string body, List<string> recipients, string from, List<Attachment> attachments)
        {
            using (MailMessage mail = new MailMessage())
            {
                mail.From = new MailAddress(from);
                foreach (string recipient in recipients)
                    mail.To.Add(new MailAddress(recipient));
                mail.Subject = subject;
                mail.Body = body;
                if (attachments != null)
                    foreach (Attachment attachment in attachments)
                        mail.Attachments.Add(attachment);

                SmtpClient smtp = new SmtpClient(cParametry.DejHodnotu("SMTPmailServer", sessionId, "GC"));
                smtp.Send(mail);
            }
        }
    }
}
