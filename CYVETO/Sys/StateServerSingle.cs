using System.Data;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Sys
{
    /// <summary>
    /// Stránka stavu serveru: údaje o State serveru, seznam jeho tabulek a jeho vymazání.
    /// </summary>
    [ServerSide(ServerMode.StateServer)]
    public class StateServerSingle
    {
        public StateServerInfo GetStateServerInfo()
        {
            return innerStateServerSingl_Proxy.GetStateServerInfo();
        }

        public DataTable GetStateServerTables()
        {
            return innerStateServerSingl_Proxy.GetStateServerTables();
        }

        /// <summary>
        /// Vymaže z paměti všechny tabulky State serveru (neuložené změny se ztratí).
        /// </summary>
        public void VymazStateServer()
        {
            innerStateServerSingl_Proxy.DeletAllTables();
        }
    }
}
