// Stand-in for the ISDS data-box client library (class ISDSBox), which can't be had here: the constructors and
// virtual calls SSWISDSBox overrides. There is no data-box service here, so every call says so.
using System;
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.MileRio.ISDS
{
    [Serializable()]
    public class ISDSBox
    {
        /// <summary>
        /// All six constructors ignore their arguments in this stub, so no login, password,
        /// certificate or portal choice is kept, whereas the real client needs them to log in.
        /// </summary>
        public ISDSBox(string LoginName, string Password) { }
        public ISDSBox(string CertFileName) { }
        public ISDSBox(X509Certificate Certificate) { }
        public ISDSBox(string LoginName, string Password, string CertFileName) { }
        public ISDSBox(string LoginName, string Password, X509Certificate Certificate) { }
        public ISDSBox(LoginType LT, PortalType PT, string LoginName, string Password, string CertFileName, X509Certificate Certificate, string customBaseURI) { }

        private static NotSupportedException nedostupne()
        {
            return new NotSupportedException("The ISDS data-box client library is not available.");
        }

        /// <summary>
        /// Every call below throws NotSupportedException here, whereas the real client carries it
        /// out against the ISDS data-box service.
        /// </summary>
        public virtual void Connect() { throw nedostupne(); }
        public virtual ISDSMessageInfo[] GetListOfReceivedMessages(DateTime? FromTime, DateTime? ToTime, int Offset, int Limit, int StatusFilter, int RecipientOrgUnitNum) { throw nedostupne(); }
        public virtual ISDSMessageInfo[] GetListOfSentMessages(DateTime? FromTime, DateTime? ToTime, int Offset, int Limit, int StatusFilter, int SenderOrgUnitNum) { throw nedostupne(); }
        public virtual void ConfirmDelivery(string MessageID) { throw nedostupne(); }
        public virtual ISDSDeliveredMessage MessageDownload(string MessageID) { throw nedostupne(); }
        public virtual byte[] SignedMessageDownload(string MessageID) { throw nedostupne(); }
        public virtual byte[] SignedSentMessageDownload(string MessageID) { throw nedostupne(); }
        public virtual void MarkMessageAsDownloaded(string MessageID) { throw nedostupne(); }
        public virtual byte[] GetSignedDeliveryInfo(string MessageID) { throw nedostupne(); }
        public virtual string CreateMessage(string IDRecipient, string Annotation, bool? AllowSubstDelivery, int LegalTitleLaw, string LegalTitlePar, string LegalTitlePoint, string LegalTitleSect, int LegalTitleYear, string RecipientIdent, string RecipientOrgUnit, int RecipientOrgUnitNum, string RecipientRefNumber, string SenderIdent, string SenderOrgUnit, int SenderOrgUnitNum, string SenderRefNumber, string ToHands, bool? PersonalDelivery, bool? OVM, ISDSSendOutFiles Attachments) { throw nedostupne(); }
        public virtual int CheckDataBox(string DataBoxID, out string RefNumber) { throw nedostupne(); }
        public virtual ISDSOwnerInfo[] FindDataBox(ISDSOwnerInfo OwnerInfo, out int StatusCode, out string StatusMessage, out string RefNumber) { throw nedostupne(); }
    }
}
