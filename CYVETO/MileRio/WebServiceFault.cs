/*
 * Carries a server exception's message, stack trace and full text as data-contract strings, so an
 * error can be sent to a WCF client.
 */
using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Třída pro chyby v Wcf službě.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class WebServiceFault
    {

        /// <summary>
        /// When an inner exception exists, only that inner exception is recorded. ExceptionType
        /// holds ToString() output, that is, the type name, message and stack, not just the type
        /// name.
        /// </summary>
        public WebServiceFault(Exception e)
        {
            if (e.InnerException != null)
            {
                ExceptionMessage = e.InnerException.Message;
                StackTrace = e.InnerException.StackTrace;
                ExceptionType = e.InnerException.ToString();
            }
            else
            {
                ExceptionMessage = e.Message;
                StackTrace = e.StackTrace;
                ExceptionType = e.ToString();
            }
        }

        /// <summary>
        /// ExceptionType stays null, so ToString then shows empty parentheses.
        /// </summary>
        public WebServiceFault(string exceptionMessage, string stackTrace = "")
        {
            this.exceptionMessage = exceptionMessage;
            this.stackTrace = stackTrace;
        }

        string exceptionMessage;
        string stackTrace;
        string exceptionType;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionMessage
        {
            get { return exceptionMessage; }
            set { exceptionMessage = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StackTrace
        {
            get { return stackTrace; }
            set { stackTrace = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionType
        {
            get { return exceptionType; }
            set { exceptionType = value; }
        }

        public override string ToString()
        {
            // Shows the stack trace but leaves out ExceptionMessage.
            return string.Format("WebMethod ({0}): {1}", ExceptionType, StackTrace);
        }

    }
}
