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
        SingletOn=2,
        // Further modes the [ServerSide] attributes of the parts name; they only label the class.
        Always,
        ASP,
        Back,
        Both,
        CaseManager,
        ClassMethods,
        ClientSync,
        CpuIntensive,
        enumNative,
        Execution,
        LoadAndSave,
        MethodOverrideProxy,
        NeedServersideImplementation,
        NineRaysServer,
        NotCachedOnlyServerSingl,
        OKServer,
        OneInstance,
        OnlyNrSingl,
        OnlyOnce,
        onlyServers,
        OnlyServerSideInSingl,
        Process,
        Regular,
        Server,
        ServerCallBOs,
        ServerOfSingl,
        ServerOnly,
        ServerPortable,
        serverSide,
        ServiceOnly,
        SharedInstance,
        Singl,
        SingleOperation,
        SingleServer,
        SingleStreaming,
        Singleton,
        SINGLETON,
        SingletonPerProcess,
        SSWEXE,
        StateServer,
        Static,
        TransShare,
        win,
        WindowsDLL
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
        /// <summary>
        /// Without a mode the class is marked with the default mode (ClientActivated).
        /// </summary>
        public ServerSideAttribute()
        {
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
