/*
 * Maps each offered database alias to its SessionConnectPublicInfo.
 */
using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>The databases the server offers, by their alias.</summary>
    [Serializable]
    public class SessionConnectInfoCollection : Dictionary<string, SessionConnectPublicInfo>
    {
        public SessionConnectInfoCollection() { }

        /// <summary>
        /// This serialization constructor lets the serializable dictionary be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected SessionConnectInfoCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
