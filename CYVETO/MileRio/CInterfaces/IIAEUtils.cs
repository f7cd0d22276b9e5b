/*
 * Operations that each take a session id: mapping input rows to proxy ids for a chosen
 * application, and creating or processing messages by their code.
 */
using System.Collections.Generic;
using static CYVETO.Prizpusobeni.CYVETOAplication;

namespace CYVETO.MileRio.CInterfaces
{
    public interface IIAEUtils
    {
        List<NH_ProxyID> GetProxyID(List<Vstup_GetProxyID> vstupParam, ApplicationIdentifierEnum aplikace, DBGuid sId);
        /// <summary>
        /// customParams defaults to null, so callers can leave it out.
        /// </summary>
        void VytvoritZpravyKod(DBGuid sId, string cIAEKodyZprava_kod, Dictionary<IAEDataZpravy.Params, object> customParams = null);

        void ZpracovatZpravyKod(DBGuid sId, string cIAEKodyZprava_kod, string cUzivatel_id);
    }
}
