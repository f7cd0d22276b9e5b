/*
 * Settings for opening a data-store transaction: its isolation level and an optional connection
 * timeout.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>How a data-store transaction is opened.</summary>
    [Serializable]
    public class CYVETODataProviderTranParams
    {
        public enum CYVETOIsolationLevelEnum { ReadCommited, ReadUncommited }

        public CYVETOIsolationLevelEnum IsolationLevel { get; set; }
        /// <summary>
        /// Null when no timeout is given; otherwise a count of seconds.
        /// </summary>
        public int? ConnectionTimeoutInSec { get; set; }
    }
}
