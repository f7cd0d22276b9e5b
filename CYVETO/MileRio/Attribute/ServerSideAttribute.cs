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
        // Other names the [ServerSide] attributes of the server classes give; the attribute only marks
        // a class as server-side (nothing reads the mode), so each stands for one of the three modes.
        Singleton = SingletOn,
        SINGLETON = SingletOn,
        SingletonPerProcess = SingletOn,
        OneInstance = SingletOn,
        SharedInstance = SingletOn,
        StateServer = SingletOn,
        OnlyOnce = SingletOn,
        Static = SingletOn,
        SingleServer = SingletOn,
        Singl = SingleCall,
        Server = SingleCall,
        ServerOnly = SingleCall,
        ASP = SingleCall,
        WindowsDLL = SingleCall,
        Regular = SingleCall,
        Both = SingleCall,
        ServerOfSingl = SingleCall,
        OnlyNrSingl = SingleCall,
        CaseManager = SingleCall,
        Back = SingleCall,
        win = SingleCall,
        serverSide = SingleCall,
        onlyServers = SingleCall,
        enumNative = SingleCall,
        TransShare = SingleCall,
        SingleStreaming = SingleCall,
        SingleOperation = SingleCall,
        ServiceOnly = SingleCall,
        ServerPortable = SingleCall,
        ServerCallBOs = SingleCall,
        SSWEXE = SingleCall,
        Process = SingleCall,
        OnlyServerSideInSingl = SingleCall,
        OKServer = SingleCall,
        NotCachedOnlyServerSingl = SingleCall,
        NineRaysServer = SingleCall,
        NeedServersideImplementation = SingleCall,
        MethodOverrideProxy = SingleCall,
        LoadAndSave = SingleCall,
        Execution = SingleCall,
        CpuIntensive = SingleCall,
        ClientSync = SingleCall,
        ClassMethods = SingleCall,
        Always = SingleCall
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
