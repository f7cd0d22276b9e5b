/*
 * Passes a session id to cSynchronizaceDatZdrojSingl.ExportImport. The call goes through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, or through a new instance otherwise.
 */
using CYVETO.Sys;
using CYVETO.Sys.SynchroDat;

namespace CYVETO.MileRio
{
    public class cSynchronizaceDatZdrojSingl_Proxy
    {
        #region Static

        public static void ExportImport(DBGuid sId)
        {
            if (AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cSynchronizaceDatZdrojSingl), "ExportImport", new object[] { sId });
            }
            else
            {
                cSynchronizaceDatZdrojSingl Wrk = new cSynchronizaceDatZdrojSingl();
                Wrk.ExportImport(sId);
            }
        }

        #endregion
    }
}
