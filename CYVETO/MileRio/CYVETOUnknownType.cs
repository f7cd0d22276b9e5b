/*
 * Wraps an object's serialized bytes in a data contract so that values the contract cannot
 * describe can still travel.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class CYVETOUnknownType
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Serialized
        {
            get { return acc; }
            set { acc = value; }
        }
        private byte[] acc;
    }
}
