/*
 * Forwards the session id and a list of cPerformanceTip to cPerformanceTipSingle. It uses
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is true, and otherwise calls a new instance
 * directly.
 */
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.Servis;


namespace CYVETO.Sys.Framework
{
    public class cPerformanceTipSingle_Proxy
    {
        public static void ZalogujPerformanceTipsDoDatabaze(DBGuid sessionId, List<cPerformanceTip> _perfList)
        {
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cPerformanceTipSingle), "ZalogujPerformanceTipsDoDatabaze", new object[] { sessionId, _perfList }, null); } 
            else { cPerformanceTipSingle a = new cPerformanceTipSingle(); a.ZalogujPerformanceTipsDoDatabaze(sessionId, _perfList); }
        }
    }
}
