/*
 * Returns the server's ID from cServerGuid, through CallProcedure.Invoke when AvTrace.OnlyOneProxy
 * is set or else from a new instance.
 */
using System.Management;
using System.Activities;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cServerGuid_Proxy
    {
        /// <summary>
        /// Nacte a vrati GUID serveru.
        /// </summary>
        /// <returns>vraci GUID serveru.</returns>
        public static string GetCurrentID()
        {
            // An empty array is passed because the method takes no parameters.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cServerGuid), "GetCurrentID", new object[] { }, null);
            else
            {
                cServerGuid cls = new cServerGuid();
                return cls.GetCurrentID();
            }
        }
    }
}
