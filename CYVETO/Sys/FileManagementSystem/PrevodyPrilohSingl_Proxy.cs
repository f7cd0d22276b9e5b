/*
 * Forwards PrevedUradovePrilohy and returns its ExceptionCollection. The call goes through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, or to a newly created PrevodyPrilohSingl
 * otherwise.
 */
using CYVETO.MileRio;

namespace CYVETO.Sys.FileManagementSystem
{
    public class PrevodyPrilohSingl_Proxy
    {
        public static ExceptionCollection PrevedUradovePrilohy(DBGuid sId, SmallBaseObject jedenHotline) { if (AvTrace.OnlyOneProxy) { return (ExceptionCollection)CallProcedure.Invoke(typeof(PrevodyPrilohSingl), "PrevedUradovePrilohy", new object[] { sId, jedenHotline }, null); } else { PrevodyPrilohSingl a = new PrevodyPrilohSingl(); return a.PrevedUradovePrilohy(sId, jedenHotline); } }
    }
}
