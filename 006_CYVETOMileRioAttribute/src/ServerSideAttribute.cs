using System;

namespace CYVETO.MileRio.Attribute
{
    /// <summary>
    /// Client Activated
    /// Single Call Mode
    /// Singleton Mode
    /// </summary>
    public enum ServerMode
    {
        /// <summary>
        /// The numeric values are fixed at 0, 1 and 2, so any stored or compared integer form of a
        /// mode keeps its meaning.
        /// </summary>
        ClientActivated=0,
        SingleCall=1,
        SingletOn=2
    }
    /// <summary>
    /// This Attribute is to declare the mode of the server
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,Inherited=false,AllowMultiple=false)]
    public class ServerSideAttribute: System.Attribute
    {
        private ServerMode m_mode;

        public ServerSideAttribute(ServerMode mode)
        {
            this.m_mode=mode;
        }
        public ServerMode Mode
        {
            get
            {
                return this.m_mode;
            }
        }

    }
}
