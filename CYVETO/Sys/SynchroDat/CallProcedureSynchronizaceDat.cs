using CYVETO.MileRio;

namespace CYVETO.Sys.SynchroDat
{
    /// <summary>
    /// Volani metod na vzdalenem serveru
    /// </summary>
    public class CallProcedureSynchronizaceDat : CallProcedure
    {
        /// <summary>
        /// Constant value, so every instance of this class reports the same endpoint.
        /// </summary>
        public override string DifferentEndpoint
        {
            get
            {
                // samostatna cesta pro synchronizace dat
                return "SynchroDat";
            }
        }
    }
}
