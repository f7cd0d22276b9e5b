using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Základ pro singletony, které smí běžet pouze na serveru.
    /// </summary>
    public abstract class cBaseForSingl : MarshalByRefObject
    {
        public cBaseForSingl()
        {
            // Construction is refused on a client in client-server mode unless remoting is
            // disabled; in design mode no exception is thrown so designers can still instantiate
            // derived types.
            if (Enviroment.BezimClientServer && Session.IsClient && Enviroment.JsemNaProseku() && !CYVETO.Sys.AvTrace.ZakazatRemoting)
            {
                if (CYVETO.Sys.SharedFramework.NotDesignMode)
                    throw new Exception("cBaseForSingl byl zavolán z klienta!");
            }
        }
    }
}
