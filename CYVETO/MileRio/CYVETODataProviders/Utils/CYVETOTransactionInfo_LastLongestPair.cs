/*
 * Pairs a session id with two transaction records, the last and the longest. Clone deep-copies
 * both records.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETOTransactionInfo_LastLongestPair
    {
        /// <summary>
        /// A parameterless constructor so the serializer can create an empty instance and fill its
        /// properties.
        /// </summary>
        public CYVETOTransactionInfo_LastLongestPair() { }
        public CYVETOTransactionInfo_LastLongestPair(DBGuid sessionId, CYVETOTransactionInfo lastTransaction, CYVETOTransactionInfo longestTransaction)
        {
            SessionId = sessionId;
            LastTransaction = lastTransaction;
            LongestTransaction = longestTransaction;
        }

        /// <summary>
        /// Both transactions are copied through CYVETOTransactionInfo.Clone, while SessionId is
        /// assigned as it is. Both transactions must be set before calling this, since a null one
        /// throws.
        /// </summary>
        public CYVETOTransactionInfo_LastLongestPair Clone()
        {
            return new CYVETOTransactionInfo_LastLongestPair(this.SessionId, this.LastTransaction.Clone(), this.LongestTransaction.Clone());
        }

        DBGuid sessionId;
        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
        CYVETOTransactionInfo lastTransaction;
        public CYVETOTransactionInfo LastTransaction
        {
            get { return lastTransaction; }
            set { lastTransaction = value; }
        }
        CYVETOTransactionInfo longestTransaction;
        public CYVETOTransactionInfo LongestTransaction
        {
            get { return longestTransaction; }
            set { longestTransaction = value; }
        }
    }
}
