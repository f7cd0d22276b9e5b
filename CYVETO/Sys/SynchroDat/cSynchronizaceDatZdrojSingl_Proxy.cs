/*
 * Forwards ExportImport with sId and the optional skupina to cSynchronizaceDatZdrojSingl. It goes
 * through CallProcedure.Invoke when AvTrace.OnlyOneProxy is true, and otherwise runs on a newly
 * created instance.
 */
namespace CYVETO.Sys.SynchroDat
{
    using CYVETO.MileRio;

    public class cSynchronizaceDatZdrojSingl_Proxy
    {
        public static void ExportImport(DBGuid sId, string skupina = null)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                CallProcedure.Invoke(typeof(CYVETO.Sys.SynchroDat.cSynchronizaceDatZdrojSingl), "ExportImport", new object[]{sId, skupina}, null);
            }
            else
            {
                cSynchronizaceDatZdrojSingl o = new cSynchronizaceDatZdrojSingl();
                o.ExportImport(sId, skupina);
            }
        }



    }
}
