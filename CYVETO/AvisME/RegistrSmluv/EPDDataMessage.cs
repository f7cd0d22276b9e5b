using System;

namespace CYVETO.AvisME.RegistrSmluv
{
    /// <summary>
    /// A delivery report of the contract register read from the EPD data box (EPDProxy.GetEPDDataMessages): the
    /// report's result, error code and text, the message it reports on, and when the data message was accepted and
    /// delivered (null when the box gave no readable time).
    /// </summary>
    public class EPDDataMessage
    {
        public string Result { get; set; }

        public string ErrorCode { get; set; }

        public string Description { get; set; }

        public string SourceMsgId { get; set; }

        public string SourceMsgSubject { get; set; }

        public string ReportGenerated { get; set; }

        public string MessageID { get; set; }

        public DateTime? AcceptanceTime { get; set; }

        public DateTime? DeliveryTime { get; set; }
    }
}
