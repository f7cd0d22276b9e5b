/*
 * Static entry point for VygenerujIdentifikatorDavky with sId. It goes through
 * CallProcedure.Invoke when Sys.AvTrace.OnlyOneProxy is set, and otherwise runs on a new local
 * IISSPRisreInboxSingl.
 */
using CYVETO.MileRio;

namespace CYVETO.MileRio.IISSP
{
    public class IISSPRisreInboxSingl_Proxy
    {
        /// <summary>
        /// Vygeneruje ID davky na zaklade uzivatelskeho nastaveni
        /// </summary>
        /// <param name="sId"></param>
        /// <returns></returns>
        public static string VygenerujIdentifikatorDavky(DBGuid sId)
        {
            if (Sys.AvTrace.OnlyOneProxy)
            {
                // The result comes back as object and is cast to string.
                return (string)CallProcedure.Invoke (typeof(IISSPRisreInboxSingl), "VygenerujIdentifikatorDavky",new  object[] {sId});
            }
			else
			{
                IISSPRisreInboxSingl self = new IISSPRisreInboxSingl();
                return self.VygenerujIdentifikatorDavky(sId);
			}
        }
    }
}
