/*
 * Connects to a POP3 mailbox over plain TCP, logs in with USER and PASS, reads the message count
 * from STAT and downloads each message with RETR, keeping only messages with a line containing
 * multipart/report. Each kept message is split into header fields, with folded lines joined, and
 * turned into a MailMessage carrying the subject, the recipient, a status header taken from SMTP
 * codes or the Status field, and a date header. DeliveryCheck then matches a uid against those
 * subjects and caches the resulting MailObject. With the delete flag, Initialize stores nothing
 * and instead sends DELE for matching reports. QUIT is sent in a finally block.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Collections.Generic;
using System.Net.Mail;

/// <summary>
/// MalyPOP3klient Class, Třída obsahující vše pro lehké připojení k POP3 serveru s omezenými pravami komunikace
/// </summary>
namespace CYVETO.MileRio.Email
{
    /// <summary>
    /// Jednoduchý POP3 klient
    /// Pro získání emailu je zaslání příkazu "RETR {číslo_emailu}", pro smazání emailu je použit příkaz "DELE {číslo_emailu}".
    /// </summary>
    public class SmallPop3Client
    {
        /// <summary>
        /// Class for basic information of email parsed by Get_RFC822_Fields method
        /// </summary>
        private class FieldRFC822
        {
            /// <summary>
            /// Header name: the text before the first accepted colon.
            /// </summary>
            public String field;
            public String fieldValue;
            /// <summary>
            /// Empty means no delivery error was found; otherwise it holds an SMTP code text or the
            /// Status value from the report.
            /// </summary>
            public String errorCode = string.Empty;
        }

        /// <summary>
        /// Session passed to every settings lookup in Initialize.
        /// </summary>
        private DBGuid _sessionID;

        //náš socket
        protected TcpClient pClient = null;
        /// <summary>
        /// Commands are written to this stream, and response lines are read through pStreamReader
        /// over the same socket stream.
        /// </summary>
        protected NetworkStream pNetworkStream = null;
        protected StreamReader pStreamReader = null;

        //CRLF konec stringu, jako jediný možný
        protected string pCRLF = "\r\n";
        //pole bytů reprezentujících náš pro odeslání na server
        protected byte[] pSData = null;


        /// <summary>
        /// Static, so these are shared by all instances, and each Initialize call overwrites them.
        /// </summary>
        static private string pop3Server = null;
        static private string pop3User = null;//login includes also domain
        static private string pop3Password = null;
        static private int pop3Port = 110;

        /// <summary>
        /// Keyed by the zero-based loop index, which is the POP3 message number minus one; holds
        /// only delivery reports.
        /// </summary>
        private Dictionary<int, MailMessage> mailBox = new Dictionary<int, MailMessage>();
        /// <summary>
        /// Cache filled by DeliveryCheck, keyed by uid.
        /// </summary>
        private Dictionary<String, MailObject> mDictionary = new Dictionary<String, MailObject>();
        /// <summary>
        /// Raw text of each report, under the same key as in mailBox.
        /// </summary>
        private Dictionary<int, String> reportEml = new Dictionary<int, string>();
        public SmallPop3Client(DBGuid sessionID)
        {
            _sessionID = sessionID;           
        }

        /// <summary>
        /// Conversion of string text to byte array
        /// </summary>
        /// <param name="cmd">Input string</param>
        /// <returns>byte[]</returns>
        private static byte[] convertCommand(String cmd)
        {
            // Encoding.ASCII turns any character outside ASCII into '?'.
            return System.Text.Encoding.ASCII.GetBytes(cmd);
        }


        /// <summary>
        /// Method for identifying of MIME boundary
        /// </summary>
        /// <param name="text">String containg MIME boundary</param>
        /// <returns>True if MIME boundary is in input, False if not</returns>
        private static bool mimeb(String text)
        {
            // Only boundaries containing "--_000" are detected; Get_RFC822_Fields stops parsing
            // once the next line contains one.
            if (text.Contains("--_000")) return true;
            else return false;
        }


        /// <summary>
        /// Method to identify correct RFC822 field and short check for validity 
        /// </summary>
        /// <param name="text">String to be check for RFC822 field identification</param>
        /// <returns>Index of char in parsed input, if fails return -1</returns>
        private static int isFieldX(String text)
        {
            int value = -1;//false
            int indexOfChar = text.IndexOf(':');
            // The colon must exist, must not be the first character and must be followed by text.
            // For example, "Subject: Hi" has its colon at 7 and 8 < 11, so it passes, while "Key:"
            // has 4 < 4, fails, and returns -1.
            if (indexOfChar != 0 && indexOfChar != -1 && indexOfChar + 1 < text.Trim().Length)
            {
                int pok = 0;
                // A digit beside the colon rejects the line, so a time such as "10:15" in body
                // text is not taken for a header.
                if (Int32.TryParse(text[indexOfChar - 1].ToString(), out pok) || Int32.TryParse(text[indexOfChar + 1].ToString(), out pok))
                {
                    value = -1;
                }
                else
                {
                    value = indexOfChar;
                }
            }
            return value;
        }


        /// <summary>
        /// Method for extracting RFC822 fields from one email (raw string in 822 Syntax FOLDING).
        /// </summary>
        /// <param name="rawData">String containg one email in RFC822 syntax</param>
        /// <returns>List of RFC822 fields</returns>
        private static List<FieldRFC822> Get_RFC822_Fields(String rawData)
        {
            // CR and LF are split separately and empty entries are dropped, so blank lines,
            // including the one between headers and body, never reach the loop.
            char[] delimitor = { '\r', '\n' };

            List<FieldRFC822> fields = new List<FieldRFC822>();
            String[] lines = rawData.Split(delimitor, StringSplitOptions.RemoveEmptyEntries);
            int poziceDvojtecky = -1;
            // Index of x within lines, used to look ahead at the next line.
            int inKey = 0;

            String currentKey = String.Empty;
            String currentVal = String.Empty;

            // flag stores the current field, flagMime ends the loop after this line, and
            // mozneZalomeni lets non-field lines be appended to the current value.
            bool flag = false;
            bool flagMime = false;
            bool mozneZalomeni = false;

            foreach (String x in lines)
            {
                poziceDvojtecky = isFieldX(x);
                if (poziceDvojtecky != -1)
                {
                    currentKey = x.Substring(0, poziceDvojtecky);
                    if (x.Length > currentKey.Length) currentVal = x.Substring(poziceDvojtecky + 1).Trim();
                    mozneZalomeni = true;//Moze byt RFC822-fold
                    // The field is stored at once if this is the last line or the next line starts
                    // a field; otherwise the code waits for folded lines.
                    if (inKey + 1 >= lines.Length || isFieldX(lines[inKey + 1]) != -1) flag = true;
                }
                else
                {
                    // Continuation lines are appended untrimmed and without a separator.
                    if (mozneZalomeni) currentVal += x;//Folding
                    if (inKey + 1 < lines.Length)
                    {
                        // When the next line is a MIME boundary, the loop ends after this
                        // iteration.
                        if (mimeb(lines[inKey + 1]))
                        {
                            flagMime = true;//Break po ulozeni
                        }
                        if (isFieldX(lines[inKey + 1]) != -1)
                        {
                            flag = true;
                            mozneZalomeni = false;//Pripravenost na folding
                        }
                    }
                    else
                    {
                        flag = true;
                        mozneZalomeni = false;//Pripravenost na folding
                    }
                }

                if (flag)
                {
                    FieldRFC822 field = new FieldRFC822();
                    field.field = currentKey;
                    field.fieldValue = currentVal;

                    //Analysis of received delivery report for process multipart/report
                    if (currentKey == "Content-Type")
                    {
                        //Najdi error message pokud je to multipart report
                        if (currentVal.Contains("multipart/report"))
                        {
                            int index = currentVal.IndexOf("boundary");
                            if (index != -1)
                            {
                                int indexEnd = currentVal.IndexOf(';', index + 1);
                                if (indexEnd == -1) indexEnd = currentVal.Length;
                                // The start skips the 10 characters of `boundary="`, and the
                                // length drops the last character before ';' or the end. For
                                // `multipart/report; boundary="abc"`, index is 18, the start is
                                // 28, indexEnd is 32 and the length is 32-28-1=3, giving "abc".
                                String boundaryString = currentVal.Substring(index + 10, currentVal.Length - (index + 10) - (currentVal.Length - indexEnd) - 1).Trim();
                                // The text from the first occurrence found up to the next
                                // occurrence, or to the end, is the part searched for codes.
                                int ii = rawData.IndexOf(boundaryString, indexEnd + 1);
                                if (ii != -1)
                                {
                                    int iii = rawData.IndexOf(boundaryString, ii + 1);
                                    if (iii == -1) iii = rawData.Length;
                                    int len = iii - ii;
                                    String emailHead = rawData.Substring(ii, len);

                                    // Later checks overwrite earlier ones, so when several codes
                                    // appear, the last one in this order wins. For example, a part
                                    // containing both 550 and 421 gets the 421 text.
                                    if (emailHead.Contains("550"))
                                    {
                                        field.errorCode = "550 - Určená schránka není k dispozici.";
                                    }
                                    if (emailHead.Contains("551"))
                                    {
                                        field.errorCode = "551 - Uživatel není lokální.";
                                    }
                                    if (emailHead.Contains("552"))
                                    {
                                        field.errorCode = "552 - Uživatel nemá dostatek místa pro obdržení emailu.";
                                    }
                                    if (emailHead.Contains("553"))
                                    {
                                        field.errorCode = "553 - Uživatel není povolen.";
                                    }
                                    if (emailHead.Contains("554"))
                                    {
                                        field.errorCode = "554 - Transakce selhala.";
                                    }
                                    if (emailHead.Contains("521"))
                                    {
                                        field.errorCode = "521 - Doména neakceptuje email.";
                                    }
                                    if (emailHead.Contains("421"))
                                    {
                                        field.errorCode = "421 - Služba není k dispocizi.";
                                    }
                                }
                            }
                        }
                    }
                    // This runs for every stored field, whatever its key, and overrides any code
                    // text set above.
                    if (rawData.Contains("Action: failed"))
                    {
                        int index = rawData.IndexOf("Action: failed");
                        if (rawData.Contains("Status:"))
                        {
                            int end = rawData.IndexOf("Status:");
                            // It takes the six characters after the first "Status:". For example,
                            // "Status: 5.1.1" gives " 5.1.1", trimmed to "5.1.1".
                            field.errorCode = (rawData.Substring(end + 7, 6).Trim());
                        }
                    }

                    fields.Add(field);
                    flag = false;
                }
                // Keeps inKey equal to the index of the next x, which the lookahead depends on.
                inKey++;
                if (flagMime) break;
            }
            return fields;
        }


        /// <summary>
        /// Look for positive response "+OK {message}".
        /// Otherwise negative result "-ERR {message}".
        /// </summary>
        /// <param name="input">String polled from tcp session</param>
        /// <param name="message">Output parameter for POP3 server response message</param>
        /// <returns>True if positive response received, otherwise false.</returns>
        private static bool wasResultSuccess(String input, ref String message)
        {
            bool value = false;
            // Only the first three characters decide success, so the input must be at least three
            // characters long.
            if (input.Substring(0, 3).Equals("+OK")) value = true;
            if ((input.Length) > 3)
            {
                // The rest of the line is trimmed. For example, "+OK 2 320" after STAT leaves "2
                // 320", from which Initialize reads a count of 2.
                message = input.Substring(3).Trim();
            }
            else
            {
                message = String.Empty;
            }
            return value;
        }

        /// <summary>
        /// Method for converting raw eml data to basic information message
        /// </summary>
        /// <param name="rawData">first line in msg parameter is X-ReturnCode, subject, send time</param>
        /// <returns></returns>
        private static MailMessage arseMessageBasic(String rawData)
        {
            MailMessage msg = new MailMessage();

            // Stored fields appear in the order their headers were reached.
            List<FieldRFC822> fields = Get_RFC822_Fields(rawData);


            // The indexer needs at least one parsed field. Because the Status scan sets every
            // field's errorCode, the first field carries the report's status.
            if (fields[0] != null)
            {
                if (string.IsNullOrEmpty(fields[0].errorCode)) msg.Headers.Add("X-StatusS", "OK");
                else msg.Headers.Add("X-StatusS", fields[0].errorCode);
            }

            foreach (FieldRFC822 item in fields)
            {
                if (item.field == "Subject") msg.Subject = item.fieldValue;
                // The whole To value is passed to MailAddress as a single address.
                if (item.field == "To") msg.To.Add(new MailAddress(item.fieldValue));
                if (item.field == "Date")
                {
                    DateTime outTimeFACKING;
                    // If parsing fails, DateTime.MinValue is still stored. The text uses the
                    // current culture, and DeliveryCheck parses it back with TryParse.
                    DateTime.TryParse(item.fieldValue, out outTimeFACKING);
                    msg.Headers.Add("X-DateTimeS", outTimeFACKING.ToString());
                }
            }

            return msg;
        }

        /// <summary>
        /// Return dictionary containing all email as MailMessage
        /// </summary>
        public Dictionary<int, MailMessage> MailBoxMessages
        {
            get
            {
                return mailBox;
            }
        }
        /// <summary>
        /// Filled only by DeliveryCheck.
        /// </summary>
        public Dictionary<String, MailObject> MailObjects { get { return mDictionary; }
        }

        public void DeleteFromServer(List<String> uids)
        {
            // Opens a new session that reads every message again and deletes reports with a line
            // containing any of the uids; nothing is stored.
            Initialize(true, uids);
        }

        public MailObject DeliveryCheck(String uid)
        {
            // Returned unchanged, as not delivered, when mailBox is empty or no subject contains
            // uid.
            MailObject result = new MailObject();
            result.delivered = false;
            result.emlString = null;

            foreach (int emailId in mailBox.Keys)
            {
                // Once a report matches, result is cached, and later iterations just return the
                // cached object, so the first matching report wins.
                if (mDictionary.ContainsKey(uid))
                {
                    result = mDictionary[uid];
                }
                else
                {
                    if (mailBox[emailId].Subject.Contains(uid))
                    {
                        result.delivered = true;
                        result.emlString = reportEml[emailId];
                        DateTime dt;
                        DateTime.TryParse(mailBox[emailId].Headers["X-DateTimeS"].ToString(), out dt);
                        result.time = dt;
                        // Any status other than "OK" marks the mail as undelivered and copies the
                        // status into error.
                        if (mailBox[emailId].Headers["X-StatusS"].ToString() != "OK")
                        {
                            result.delivered = false;
                            result.error = mailBox[emailId].Headers["X-StatusS"].ToString();
                        }
                        if (!mDictionary.ContainsKey(uid))
                        {
                            mDictionary.Add(uid, result);
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Vytvoří TCP spojení a načte doručenky ze schránky
        /// </summary>
        public void Initialize()
        {
            this.Initialize(false, null);
        }

        public void Initialize(bool delete, List<String> uid)
        {
            pop3Server = cParametry.DejHodnotu("POP3ServerVypravna", _sessionID, "");
            // The port setting must parse as an integer, or int.Parse throws before any connection
            // is made.
            pop3Port = int.Parse(cParametry.DejHodnotu("POP3PortVypravna", _sessionID, ""));
            pop3User = cParametry.DejHodnotu("POP3UzivatelVypravna", _sessionID, "");
            pop3Password = cParametry.DejHodnotu(true, "POP3HesloVypravna", _sessionID, "");

            try
            {
                String message = String.Empty;
                bool success = false;
                // If the connection fails and no stream has been assigned, the finally block skips
                // QUIT.
                pClient = new System.Net.Sockets.TcpClient(pop3Server, pop3Port);
                pNetworkStream = pClient.GetStream();
                pStreamReader = new StreamReader(pClient.GetStream());
                // The server greeting must start with +OK before credentials are sent.
                success = wasResultSuccess(pStreamReader.ReadLine(), ref message);

                if (!success) throw new Exception("POP3 Server vrátil chybu : " + message);
                // USER and PASS send the login and the password unencoded, over the same
                // unencrypted socket.
                pSData = convertCommand("USER " + pop3User + pCRLF);
                pNetworkStream.Write(pSData, 0, pSData.Length);
                success = wasResultSuccess(pStreamReader.ReadLine(), ref message);

                if (!success) throw new Exception("POP3 Server vrátil chybu : " + message);

                pSData = convertCommand("PASS " + pop3Password + pCRLF);
                pNetworkStream.Write(pSData, 0, pSData.Length);
                success = wasResultSuccess(pStreamReader.ReadLine(), ref message);

                if (!success) throw new Exception("POP3 Server vrátil chybu : " + message);

                // The STAT reply is "+OK count size"; the count is the text before the first
                // space.
                pSData = convertCommand("STAT" + pCRLF);
                pNetworkStream.Write(pSData, 0, pSData.Length);
                success = wasResultSuccess(pStreamReader.ReadLine(), ref message);

                if (!success) throw new Exception("POP3 Server vrátil chybu : " + message);

                //pocet zprav pro stazeni
                int count = int.Parse(message.Substring(0, message.IndexOf(" ")).Trim());

                // POP3 message numbers start at 1, so message i+1 is retrieved.
                for (int i = 0; i < count; i++)
                {
                    bool isDelete = false;
                    //retrieve email at index i+1
                    pSData = convertCommand("RETR " + (i + 1).ToString() + pCRLF);
                    pNetworkStream.Write(pSData, 0, pSData.Length);

                    // This first line is the RETR status reply; it is not checked and is not added
                    // to wholeMail.
                    string oneLine = pStreamReader.ReadLine();
                    String wholeMail = String.Empty;
                    bool containMP = false;
                    //Cte po radcich, konec emailu na jednom radku označen "."
                    while (oneLine != ".")
                    {
                        oneLine = pStreamReader.ReadLine();
                        // A message counts as a delivery report if any line contains this text.
                        if (oneLine.Contains("multipart/report")) containMP = true;
                        // Any line containing any uid marks the message for deletion.
                        if (delete && uid.Count != 0)
                        {
                            foreach (String item in uid)
                            {
                                if (oneLine.Contains(item))
                                {
                                    isDelete = true;
                                }
                            }
                        }
                        wholeMail += (oneLine + pCRLF);
                    }
                    // Messages that are not reports are neither stored nor deleted.
                    if (containMP)
                    {
                        if (!delete)
                        {
                            // Dictionary.Add throws on a duplicate key, so filling the same
                            // instance twice requires an empty mailBox.
                            mailBox.Add(i, arseMessageBasic(wholeMail));
                            reportEml.Add(i, wholeMail);
                        }
                        if (isDelete)
                        {
                            // Under POP3, DELE only marks the message; the server removes it when
                            // QUIT ends the session.
                            pSData = convertCommand("DELE " + (i + 1).ToString() + pCRLF);
                            pNetworkStream.Write(pSData, 0, pSData.Length);
                            // The reply is read to keep the reader in step with the server, but
                            // its result is not acted on.
                            success = wasResultSuccess(pStreamReader.ReadLine(), ref message);
                            isDelete = false;
                        }
                    }
                }
            }
            finally
            {
                //dealokace
                //odeslání QUIT
                if ((pNetworkStream != null) && (pNetworkStream.CanWrite))
                {
                    // QUIT is sent even after an exception, so the session ends in order and
                    // marked deletions are applied.
                    pSData = convertCommand("QUIT" + pCRLF);
                    pNetworkStream.Write(pSData, 0, pSData.Length);
                    // The QUIT reply is read and discarded before both stream objects are closed.
                    String oneLine = pStreamReader.ReadLine();
                    pNetworkStream.Close();
                    pStreamReader.Close();
                }
            }
        }
    }
}
