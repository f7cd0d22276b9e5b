namespace CYVETO.AvisME.Framework
{
    /// <summary>
    /// Has no state or members. It shares its name with the log record in CYVETO.Sys.SynchroDat
    /// but lives in another namespace.
    /// </summary>
    public class cSynchroDatLog
    {
        public cSynchroDatLog() { }
    }
}
