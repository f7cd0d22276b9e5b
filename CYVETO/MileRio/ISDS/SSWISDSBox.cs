/*
 * Wraps the remote operations of ISDSBox in a retry loop that reacts only to a
 * System.Net.WebException whose message contains the text in message1 or message2. Each override
 * calls the matching base method. On such an exception it reports the exception and the current
 * attempt counter through logWebServiceException, then calls the base method again, and it
 * rethrows once the counter has reached 3. Any other WebException, and every exception of another
 * type, leaves the method at once. Logging goes through the object that callers assign to
 * ObjectsForLogWebServiceException after construction; while that is null the retries still happen
 * but nothing is logged.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// Adds no state of its own besides the logging hook; every constructor passes its arguments
    /// unchanged to ISDSBox.
    /// </summary>
    [Serializable()]
    public class SSWISDSBox : ISDSBox
    {
        /// <summary>
        /// Text searched for in WebException.Message to decide whether a failed call is repeated; a
        /// match anywhere in the message counts.
        /// </summary>
        private const string message1 = "The underlying connection was closed";
        /// <summary>
        /// Checked alongside message1 in every retry condition; a message containing either text is
        /// treated as retryable.
        /// </summary>
        private const string message2 = @"The underlying connection was closed";

        /// <summary>
        /// Backing field of ObjectsForLogWebServiceException; it starts null, so no logging happens
        /// until a caller sets the property.
        /// </summary>
        private CYVETO.MileRio.ISDS.Interfaces.IObjectsForLogWebServiceException ji = null;

        #region public overrides

        /// <summary>
        /// The constructors add nothing beyond the base call; the logger hook is not a constructor
        /// argument and must be assigned afterwards through ObjectsForLogWebServiceException.
        /// </summary>
        public SSWISDSBox(string LoginName, string Password)
            : base(LoginName, Password)
        {
        }

        public SSWISDSBox(string CertFileName)
            : base(CertFileName)
        {
        }

        public SSWISDSBox(X509Certificate Certificate)
            : base(Certificate)
        {
        }

        public SSWISDSBox(string LoginName, string Password, string CertFileName)
            : base(LoginName, Password, CertFileName)
        {
        }

        public SSWISDSBox(string LoginName, string Password, X509Certificate Certificate)
            : base(LoginName, Password,Certificate)
        {
        }

        public SSWISDSBox(LoginType LT, PortalType PT, string LoginName, string Password, string CertFileName, X509Certificate Certificate, string customBaseURI)
            : base(LT, PT, LoginName, Password, CertFileName, Certificate, customBaseURI)
        {
        }

        /// <summary>
        /// Calls base.Connect up to four times in all when the connection-closed text appears. If
        /// every call fails, the logger sees attempt numbers 0, 1, 2 and 3, and the fourth failure
        /// is rethrown.
        /// </summary>
        public override void Connect()
        {
            // Counts the retries already made; it is also the actionAttempt value passed to the
            // logger, and because it is local each call of Connect starts again at 0.
            int time = 0;
            while (true)
            {
                try
                {
                    // A successful call falls out of the try and reaches the break below, which
                    // ends the loop.
                    base.Connect();
                }
                catch (System.Net.WebException ex)
                {
                    // Only WebException is caught, so exceptions of any other type pass straight
                    // through without logging or retry.
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        // Logging happens before the limit check, so the final failing attempt is
                        // also logged, with time equal to 3.
                        logWebServiceException(ex, time);
                        // Trace: the first failure logs 0 and sets time to 1, the second logs 1
                        // and sets 2, the third logs 2 and sets 3, and the fourth logs 3 and
                        // rethrows.
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        // A WebException without the connection-closed text is rethrown on its
                        // first occurrence without being logged.
                        time = 3;
                        // A bare throw keeps the original stack trace of the exception raised
                        // inside the base call.
                        throw;
                    }
                    // Restarts the while loop so the base method is called again at once, with no
                    // delay between attempts.
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Same retry loop around the query for received messages; all filter and paging arguments
        /// are sent again unchanged, so a retry asks for the same page.
        /// </summary>
        public override ISDSMessageInfo[] GetListOfReceivedMessages(DateTime? FromTime, DateTime? ToTime, int Offset, int Limit, int StatusFilter, int RecipientOrgUnitNum)
        {
            // The loop is left only through break after a successful base call, so the array
            // returned is the one from that call and never this empty initial array.
            ISDSMessageInfo[] ret = new ISDSMessageInfo[0];
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.GetListOfReceivedMessages(FromTime, ToTime, Offset, Limit, StatusFilter, RecipientOrgUnitNum);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Repeats the delivery confirmation under the same rule; each retry sends the same
        /// MessageID again.
        /// </summary>
        public override void ConfirmDelivery(string MessageID)
        {
            int time = 0;
            while (true)
            {
                try
                {
                    base.ConfirmDelivery(MessageID);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
        }

        public override ISDSDeliveredMessage MessageDownload(string MessageID)
        {
            // The returned value always comes from the base call that succeeded, because a failing
            // path either loops again or throws.
            ISDSDeliveredMessage ret = default(ISDSDeliveredMessage);
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.MessageDownload(MessageID);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Retry wrapper for the signed download of a received message; the empty array is replaced
        /// by the successful call's bytes before any return.
        /// </summary>
        public override byte[] SignedMessageDownload(string MessageID)
        {
            byte[] ret = new byte[0];
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.SignedMessageDownload(MessageID);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Marks the message as downloaded under the same limit of four calls; nothing is returned,
        /// so success is shown only by the absence of an exception.
        /// </summary>
        public override void MarkMessageAsDownloaded(string MessageID)
        {
            int time = 0;
            while (true)
            {
                try
                {
                    base.MarkMessageAsDownloaded(MessageID);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Sent-message counterpart of GetListOfReceivedMessages, filtered by SenderOrgUnitNum
        /// instead of the recipient unit, with the same retry and logging sequence.
        /// </summary>
        public override ISDSMessageInfo[] GetListOfSentMessages(DateTime? FromTime, DateTime? ToTime, int Offset, int Limit, int StatusFilter, int SenderOrgUnitNum)
        {
            ISDSMessageInfo[] ret = new ISDSMessageInfo[0];
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.GetListOfSentMessages(FromTime, ToTime, Offset, Limit, StatusFilter, SenderOrgUnitNum);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Downloads the signed form of a sent message; a WebException on the last allowed attempt
        /// reaches the caller exactly as the base call threw it.
        /// </summary>
        public override byte[] SignedSentMessageDownload(string MessageID)
        {
            byte[] ret = new byte[0];
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.SignedSentMessageDownload(MessageID);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Same loop for the signed delivery information of MessageID; the logged attempt number
        /// restarts at 0 on every call of this method.
        /// </summary>
        public override byte[] GetSignedDeliveryInfo(string MessageID)
        {
            byte[] ret = new byte[0];
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.GetSignedDeliveryInfo(MessageID);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// All twenty arguments, including Attachments, are passed again unchanged on every retry,
        /// so the same ISDSSendOutFiles object is reused across attempts.
        /// </summary>
        public override string CreateMessage(string IDRecipient, string Annotation, bool? AllowSubstDelivery, int LegalTitleLaw, string LegalTitlePar, string LegalTitlePoint, string LegalTitleSect, int LegalTitleYear, string RecipientIdent, string RecipientOrgUnit, int RecipientOrgUnitNum, string RecipientRefNumber, string SenderIdent, string SenderOrgUnit, int SenderOrgUnitNum, string SenderRefNumber, string ToHands, bool? PersonalDelivery, bool? OVM, ISDSSendOutFiles Attachments)
        {
            // ret starts as null, but the string returned is the one produced by the successful
            // base call.
            string ret = null;
            int time = 0;
            while (true)
            {
                try
                {
                    ret = base.CreateMessage(IDRecipient, Annotation, AllowSubstDelivery, LegalTitleLaw, LegalTitlePar, LegalTitlePoint, LegalTitleSect, LegalTitleYear, RecipientIdent, RecipientOrgUnit, RecipientOrgUnitNum, RecipientRefNumber, SenderIdent, SenderOrgUnit, SenderOrgUnitNum, SenderRefNumber, ToHands, PersonalDelivery, OVM, Attachments);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// Returns the base status code together with the RefNumber written by the attempt that
        /// succeeded.
        /// </summary>
        public override int CheckDataBox(string DataBoxID, out string RefNumber)
        {
            int ret = 0;
            int time = 0;
            // C# requires an out parameter to be definitely assigned before a normal return; this
            // assignment satisfies that rule, and the successful base call writes the value the
            // caller finally sees.
            RefNumber = null;
            while (true)
            {
                try
                {
                    ret = base.CheckDataBox(DataBoxID, out RefNumber);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }

        /// <summary>
        /// The three out values are reset before the loop, and the caller receives the values
        /// written by the attempt that succeeds.
        /// </summary>
        public override ISDSOwnerInfo[] FindDataBox(ISDSOwnerInfo OwnerInfo, out int StatusCode, out string StatusMessage, out string RefNumber)
        {
            ISDSOwnerInfo[] ret = new ISDSOwnerInfo[0];
            int time = 0;
            RefNumber = null;
            StatusCode = 0;
            StatusMessage = null;
            while (true)
            {
                try
                {
                    ret = base.FindDataBox(OwnerInfo, out StatusCode, out StatusMessage, out RefNumber);
                }
                catch (System.Net.WebException ex)
                {
                    if (ex.Message.IndexOf(message1) != -1 || ex.Message.IndexOf(message2) != -1)
                    {
                        logWebServiceException(ex, time);
                        if (time < 3)
                            time++;
                        else
                            throw;
                    }
                    else
                    {
                        time = 3;
                        throw;
                    }
                    continue;
                }
                break;
            }
            return ret;
        }
        #endregion


        /// <summary>
        /// This property should be set from calling program. Calling program should take care of implementing IObjectsForLogWebServiceException interface
        /// to manage logging of web service exceptions. If this variable is null, then no logging will be done at all
        /// </summary>
        public CYVETO.MileRio.ISDS.Interfaces.IObjectsForLogWebServiceException ObjectsForLogWebServiceException
        {
            // Reads and writes the field used by logWebServiceException; a new value takes effect
            // at the next logged retry of any method.
            get { return ji; }
            set { ji = value; }
        }

        /// <summary>
        /// Called from every retry branch with the caught exception and the counter before it is
        /// incremented, so for one call the values run from 0 to 3. Derived classes may override
        /// it, and this form does nothing while the property is null.
        /// </summary>
        protected virtual void logWebServiceException(System.Exception exception, int actionAttempt)
        {
            if (ObjectsForLogWebServiceException != null)
                ObjectsForLogWebServiceException.LogWebServiceException(exception, actionAttempt);
        }
    }
}
