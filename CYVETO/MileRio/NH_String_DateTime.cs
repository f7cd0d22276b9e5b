/*
 * Serializable pair of a string and a DateTime; DataDateTime holds DateTime.MinValue and
 * DataString holds null until they are set.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_String_DateTime
    {
        private string dataString;
        private DateTime dataDateTime;

        public string DataString
        {
            get { return dataString; }
            set { dataString = value; }
        }
        public DateTime DataDateTime
        {
            get { return dataDateTime; }
            set { dataDateTime = value; }
        }
    }
}
