/*
 * Carries an optional byte array alongside the message.
 */
using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
    [Serializable()]
    public class NeukoncenaTransakceException : Exception
    {
        private byte[] innerXmlOfTransaction = null;

        public NeukoncenaTransakceException()
        {
        }

        public NeukoncenaTransakceException(String message)
            : base(message)
        {
        }


        protected NeukoncenaTransakceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public byte[] InnerXmlOfTransaction
        {
            get { return innerXmlOfTransaction; }
            set { innerXmlOfTransaction = value; }
        }
    }
}
