/*
 * Value structs with public fields that carry message data. ISDSMessageEnvelope groups the ISDSDM
 * fields, envelope info, a hash and a timestamp. ISDSDeliveredMessage and ISDSDeliveryInfo each
 * wrap an envelope, one with files and the other with ISDSEvent entries. Assigning one of these
 * structs copies its nested struct fields, but its byte and event arrays stay shared references.
 */
using System;

namespace CYVETO.MileRio.ISDS
{
    public struct ISDSMessageEnvelopeInfo
    {
        /// <summary>
        /// The nullable times stay null when absent, but AttachmentSize defaults to 0, so an unset
        /// size reads the same as a zero size.
        /// </summary>
        public DateTime? AcceptanceTime;
        public DateTime? DeliveryTime;
        public string MessageStatus;
        public int AttachmentSize;
    }

    public struct ISDSDM
    {
        /// <summary>
        /// Each bool? field has three states: null when not given, true or false; the int fields
        /// have no null state and read 0 when unset.
        /// </summary>
        public bool? AllowSubstDelivery;
        public string Annotation;
        public string ID;
        public string IDRecipient;
        public string IDSender;
        public int LegalTitleLaw;
        public int LegalTitleYear;
        public string LegalTitleSect;
        public string LegalTitlePar;
        public string LegalTitlePoint;
        public bool? PersonalDelivery;
        public string Recipient;
        public string RecipientAddress;
        public string RecipientIdent;
        public string RecipientOrgUnit;
        public int RecipientOrgUnitNum;
        public string RecipientRefNumber;
        public string Sender;
        public int SenderType;
        public string SenderAddress;
        public string SenderIdent;
        public string SenderOrgUnit;
        public int SenderOrgUnitNum;
        public string SenderRefNumber;
        public string ToHands;
        public bool? AmbiguousRecipient;
    }

    public struct ISDSHash
    {
        public string Algorithm;
        public byte[] Value;
    }

    public struct ISDSMessageEnvelope
    {
        public ISDSDM DM;
        public ISDSMessageEnvelopeInfo EnvelopeInfo;
        public ISDSHash Hash;
        public byte[] QTimestamp;
        public string Type;
    }

    public struct ISDSDeliveredMessage
    {
        public ISDSDeliveredFiles DeliveredFiles;
        public ISDSMessageEnvelope MessageEnvelope;
    }

    public struct ISDSDeliveryInfo
    {
        public ISDSMessageEnvelope MessageEnvelope;
        public ISDSEvent[] Events;
    }

    public struct ISDSEvent
    {
        public DateTime? Time;
        public string Descr;
    }

}
