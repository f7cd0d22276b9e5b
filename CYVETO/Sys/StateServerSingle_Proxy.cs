using System.Data;
using static CYVETO.Sys.StateServer;
using CYVETO.Servis;
using CYVETO.MileRio;

namespace CYVETO.Sys
{
    /// <summary>
    /// Facade over StateServerSingle with the same switch: tracing proxy or a fresh direct instance
    /// for each call.
    /// </summary>
    public class StateServerSingle_Proxy
    {
        /// <summary>
        /// SERVER STATUS PAGE ONLY
        /// </summary>
        public static void VymazStateServer()
        {

            // Takes no arguments and makes no checks before clearing.
            if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(StateServerSingle), "VymazStateServer", new object[] { }, null); }
            else { StateServerSingle a = new StateServerSingle(); a.VymazStateServer(); }
        }

        /// <summary>
        /// Vrací tabulku API Stateserveru
        /// </summary>
        public static DataTable GetStateServerTables()
        {

            // Targets StateServerSingle, not innerStateServerSingl, even though the name matches.
            if (AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(StateServerSingle), "GetStateServerTables", new object[] { }, null); }
            else { StateServerSingle a = new StateServerSingle(); return a.GetStateServerTables(); }
        }

        /// <summary>
        /// Výpíše český datum a čas, kdy State server spustil a jeho uptime v dnech, hodinách a min.
        /// </summary>
        public static StateServerInfo GetStateServerInfo()
        {

            if (AvTrace.OnlyOneProxy) { return (StateServerInfo)CallProcedure.Invoke(typeof(StateServerSingle), "GetStateServerInfo", new object[] { }, null); }
            else { StateServerSingle a = new StateServerSingle(); return a.GetStateServerInfo(); }
        }
    }
}
