/*
 * Holds one e-mail as a string, with a delivery flag, an error text and a time, all as public
 * fields.
 */
#pragma warning disable 1591

namespace CYVETO.MileRio.Email
{
    public class MailObject
    {
        public string emlString;
        public bool delivered;
        public string error;
        public System.DateTime time;
    }
}

#pragma warning restore 1591
