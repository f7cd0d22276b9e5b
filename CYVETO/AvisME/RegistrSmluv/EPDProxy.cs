/*
 * Reads acknowledgement reports for received data messages from the EPD web service. Login creates
 * the client and stores the session ID, and GetEPDDataMessages and Logout both rely on those two
 * fields, so Login must run first. GetEPDDataMessages lists received messages with a fixed XML
 * filter and loads each message in turn. For each message it downloads the first attachment whose
 * name contains ".xml", decodes it from base64 as UTF-8 and copies the report fields and the
 * message times into an EPDDataMessage. It then keeps only the messages delivered or accepted
 * after the given time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using System.Xml.Linq;
using System.Net;
using CYVETO.Sys.EPDService;

namespace CYVETO.AvisME.RegistrSmluv
{
    public class EPDProxy
    {
        /// <summary>
        /// Stays null until Login creates it.
        /// </summary>
        private EPDWebServicePortTypeClient client;
        /// <summary>
        /// Session token returned by Login and passed with every later service call.
        /// </summary>
        private string sessionID;

        //přihlášení do služby
        public void Login(string wsAddress, string username, string password)
        {
            // Requests send their body without first waiting for a 100-Continue reply, and the
            // default proxy authenticates with the current user's credentials.
            ServicePointManager.Expect100Continue = false;
            var wp = WebRequest.DefaultWebProxy;
            wp.Credentials = CredentialCache.DefaultCredentials;

            client = WebServiceClient.CreateClient<EPDWebServicePortTypeClient>(wsAddress, "");
            try
            {
                // If this call fails, sessionID keeps its previous value.
                sessionID = client.Login(username, password);
            }
            catch (Exception ex)
            {
                // Any failure, whatever its type, reaches the caller as an OnlyMessageBoxException
                // whose text is a fixed Czech prefix followed by the original message.
                throw new OnlyMessageBoxException("Při přihlášení ke službě EPD došlo k chybě: " + ex.Message);
            }
        }

        public List<EPDDataMessage> GetEPDDataMessages(DateTime fromDateTime)
        {
            var epdDataMessages = new List<EPDDataMessage>();
            var filter = getAvisFilter();

            // The response is XML whose rows under rowsdata each carry the id used below to fetch
            // the full message.
            var dataMessagesString = client.GetList(sessionID, epdlistname.ListDataMessages_Received, filter);
            var dataMessages = XDocument.Parse(dataMessagesString);

            var dataMessagesAttachmentRowData = dataMessages.Root.Element("rowsdata").Descendants("rowdata");
            if (dataMessagesAttachmentRowData.Any())
            {
                foreach (var messageRowData in dataMessagesAttachmentRowData)
                {
                    //získání příloh datové zprávy
                    var dataMessageString = client.GetObject(sessionID, epdobjectname.DataMessage, messageRowData.Element("id").Value);
                    var dataMessage = XDocument.Parse(dataMessageString);

                    var dataMessageAttachmentRowData = dataMessage.Root.Element("attachments").Descendants("DataMessageAttachment");
                    if (dataMessageAttachmentRowData.Any())
                    {
                        // Contains matches ".xml" anywhere in the file name, and only the first
                        // matching attachment is read.
                        var messageReportRowDatas = dataMessageAttachmentRowData.Where(p => p.Element("filename").Value.Contains(".xml"));
                        if (messageReportRowDatas.Any())
                        {
                            //load xml file
                            var messageReportRowData = messageReportRowDatas.First();
                            var messageReportRowDataId = messageReportRowData.Element("id").Value;
                            var messageReportAttachmentString = client.GetBinaryData(sessionID, epdobjectname.DataMessageAttachment, messageReportRowDataId, "stream");
                            // A null or empty attachment body skips the message entirely.
                            if (!string.IsNullOrEmpty(messageReportAttachmentString))
                            {
                                var messageReportString = decodeStringFromBase64(messageReportAttachmentString);
                                var epdDataMessage = new EPDDataMessage();

                                var messageReport = XDocument.Parse(messageReportString);
                                var ns = (XNamespace)"http://portal.gov.cz/portal/xsd/PVSreport";
                                // Every one of these report elements, and message_id,
                                // acceptancetime and deliverytime below, must exist, because Value
                                // is read without a null check.
                                epdDataMessage.Result = messageReport.Root.Element(ns + "Result").Value;
                                epdDataMessage.ErrorCode = messageReport.Root.Element(ns + "ErrorCode").Value;
                                epdDataMessage.Description = messageReport.Root.Element(ns + "Description").Value;
                                epdDataMessage.SourceMsgId = messageReport.Root.Element(ns + "SourceMsgId").Value;
                                epdDataMessage.SourceMsgSubject = messageReport.Root.Element(ns + "SourceMsgSubject").Value;
                                epdDataMessage.ReportGenerated = messageReport.Root.Element(ns + "ReportGenerated").Value;

                                epdDataMessage.MessageID = dataMessage.Root.Element("message_id").Value;
                                string acceptanceTime = dataMessage.Root.Element("acceptancetime").Value;
                                DateTime acceptanceTimeDateTime;
                                // An unparsable time leaves the property unset rather than
                                // failing, which matters for the time filter applied before
                                // returning.
                                if (DateTime.TryParse(acceptanceTime, out acceptanceTimeDateTime)) epdDataMessage.AcceptanceTime = acceptanceTimeDateTime;
                                string deliveryTime = dataMessage.Root.Element("deliverytime").Value;
                                DateTime deliveryTimeDateTime;
                                if (DateTime.TryParse(deliveryTime, out deliveryTimeDateTime)) epdDataMessage.DeliveryTime = deliveryTimeDateTime;
                                epdDataMessages.Add(epdDataMessage);
                            }
                        }
                    }
                }
            }
            //vyhledání již načtených a nově přijatých zpráv z EPD od posledního načtení položek 
            if (epdDataMessages.Count > 0) epdDataMessages = epdDataMessages.Where(p => ((p.DeliveryTime.HasValue && p.DeliveryTime.Value.CompareTo(fromDateTime) > 0) || (p.AcceptanceTime.HasValue && p.AcceptanceTime.Value.CompareTo(fromDateTime) > 0))).ToList();
            // The returned list holds only messages whose delivery or acceptance time is strictly
            // later than fromDateTime. A message where neither time parsed is dropped.
            return epdDataMessages;
        }

        //vytvoření xml filtrů pro výběr aktualizačních informačních zpráv od BI
        private string getAvisFilter()
        {
            // Builds the filter document ListDataMessages_Received/filters, asking for 300 records
            // with subject "lanbevan".
            var messageDocument = new XDocument();
            messageDocument.Add(new XElement("ListDataMessages_Received",
                    new XElement("filters",
                        new XElement("recordcount", "300"),
                        new XElement("subject", "lanbevan")
                    )
                ));
            return messageDocument.ToString();
        }

        //odhlášení z EPD
        public void Logout()
        {
            // Does nothing if Login never obtained a session. sessionID is not cleared afterwards.
            if (client != null && !string.IsNullOrEmpty(sessionID))
            {
                try
                {
                    client.Logout(sessionID);
                }
                catch (Exception ex)
                {
                    // Logout errors are only logged, so closing never throws.
                    CYVETOError.ZalogujExceptionANikdyNespadni(ex);
                }
            }
        }

        private string decodeStringFromBase64(string stringToDecode)
        {
            // Invalid base64 throws a FormatException from Convert.FromBase64String, which is not
            // caught here.
            return Encoding.UTF8.GetString(Convert.FromBase64String(stringToDecode));
        }
    }
}
