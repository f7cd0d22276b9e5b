/*
 * Reads and writes application-wide client settings through cXmlConfigClientCache, using
 * Guid.Empty's string as the user key and no machine name, so these values live in the cache's
 * default-user view rather than any logged-in user's view.
 */
using System;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.XMLConfig;

namespace CYVETO.MileRio.TransparentProxy
{
    /// <summary>
    /// Client app configuration.
    /// </summary>
    public class AvClientAppConfigSingl
    {
        public static void SetProperty(string FullNodePath, string NewText)
        {
            // GetDV recognises this key and keeps it separate from the per-user slot.
            Guid globaluser_Id = System.Guid.Empty;
            cXmlConfigClientCache.SetProperty(globaluser_Id.ToString(), FullNodePath, NewText, null);
        }

        public static string GetProperty(string FullNodePath, string DefaultText)
        {
            Guid globaluser_Id = System.Guid.Empty;
            return cXmlConfigClientCache.GetProperty(globaluser_Id.ToString(), FullNodePath, DefaultText, null);
        }

    }
}
