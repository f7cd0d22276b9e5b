using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// Informace o doruèené zprávì z Informaèního systému datových schránek ISDS.
    /// </summary>
    public class SSWISDSDeliveredMessage
    {
        #region Public Properties
        /// <summary>
        /// Informace o doruèené datové zprávì.
        /// </summary>
        public ISDSDM DeliveredMessageInfo { get; set; }

        /// <summary>
        /// Informace z obálky datové zprávy.
        /// </summary>
        public ISDSMessageEnvelopeInfo DeliveredMessageEnvelopeInfo { get; set; }

        /// <summary>
        /// Pøílohy doruèené datové zprávy.
        /// </summary>
        public Dictionary<string, byte[]> AttachedFiles { get; set; }

        /// <summary>
        /// Zaslané datové úložištì nebo pokud nastala výjimka, tak informace o nastalé výjimce.
        /// </summary>
        public byte[] SignedWholeDataMessage { get; set; }

        /// <summary>
        /// Informace o pøípadné výjimce pøi pøíjmu datové zprávy.
        /// </summary>
        public Exception ReceiveMessageException { get; set; }

        #endregion Public Properties
    }
}
