using System;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Plain mutable holder: no member checks or links its values, so callers must keep buffer,
    /// format, flag and timestamps consistent themselves.
    /// </summary>
    public class SignedData
    {
        // Fields
        private byte[] _buffer;
        /// <summary>
        /// Stays false until WasSigned is set; neither constructor touches it.
        /// </summary>
        private bool wasSigned;
        private SignedDataFormat _format;
        /// <summary>
        /// Each of the three timestamps holds default(DateTime), which is DateTime.MinValue, until
        /// assigned through its property.
        /// </summary>
        private DateTime _obtained;
        private DateTime _request;
        private DateTime _received;

        // Methods
        public SignedData()
        {
        }

        /// <summary>
        /// Keeps the array reference itself, not a copy, so later changes to the caller's array
        /// show through Buffer; null is accepted.
        /// </summary>
        public SignedData(byte[] buffer, SignedDataFormat format)
        {
            this._buffer = buffer;
            this._format = format;
        }

        // Properties
        public byte[] Buffer
        {
            get
            {
                return this._buffer;
            }
            set
            {
                // No null or length check; any array, or null, replaces the stored one.
                this._buffer = value;
            }
        }

        public bool WasSigned
        {
            get
            {
                return this.wasSigned;
            }
            set
            {
                this.wasSigned = value;
            }
        }

        /// <summary>
        /// With the parameterless constructor this stays at default(SignedDataFormat) until set.
        /// </summary>
        public SignedDataFormat Format
        {
            get
            {
                return this._format;
            }
            set
            {
                this._format = value;
            }
        }

        public DateTime StampObtained
        {
            get
            {
                return this._obtained;
            }
            set
            {
                this._obtained = value;
            }
        }

        public DateTime StampRequestSent
        {
            get
            {
                return this._request;
            }
            set
            {
                this._request = value;
            }
        }

        public DateTime StampReceived
        {
            get
            {
                return this._received;
            }
            set
            {
                this._received = value;
            }
        }
    }

}
