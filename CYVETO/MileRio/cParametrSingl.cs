/*
 * Exposes a server-side parameter lookup. It takes a key, a session id and a module, gets the
 * value from cParametrySingl_Proxy and returns it.
 */
namespace CYVETO.MileRio
{
    using System.Data.SqlClient;
    using CYVETO.Sys;
    using CYVETO.MileRio.Attribute;
    using CYVETO.MileRio.Exceptions;
    using static CYVETO.MileRio.CYVETODataCommunication;

    [ServerSide(ServerMode.MethodOverrideProxy)]
    internal class cParametrSingl : cBaseForSingl
    {
        public cParametrSingl()
        {
        }

        [MethodSingl]
        public string DejHodnotu(string organizace, string modul, string klic, DBGuid sId)
        {
            string parametrValue = null;

            // Uses the proxy overload without a default flag or centre id. Whatever the proxy
            // returns, null included, is handed back unchanged.
            parametrValue = cParametrySingl_Proxy.DejHodnotu(klic, sId, modul);

            return parametrValue;
        }
    }
}
