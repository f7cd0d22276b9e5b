/*
 * Stamps each performance tip collected on the client with the given session id and saves it on
 * its own; a null list saves nothing.
 */
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Sys.Framework
{
    /// <summary>
    /// Serverová strana ukládání tipů výkonu, které klient nasbíral (cPerformanceTip.GetSeznamTipuKUlozeni).
    /// </summary>
    [ServerSide(ServerMode.Singl)]
    class cPerformanceTipSingle : cBaseForSingl
    {
        [MethodSingl]
        public void ZalogujPerformanceTipsDoDatabaze(DBGuid sessionId, List<cPerformanceTip> _perfList)
        {
            if (_perfList == null)
                return;
            foreach (cPerformanceTip tip in _perfList)
            {
                tip.SessionId = sessionId;
                tip.ServerSave();
            }
        }
    }
}
