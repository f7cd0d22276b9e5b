/*
 * Forwards rate lookups to cSazbaDPHSingl, either through CallProcedure.Invoke by name or on a new
 * instance.
 */
using System.Activities;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cSazbaDPHSingl_Proxy
    {
        /// <summary>
        /// Vraci ID sazby z cisla
        /// </summary>
        /// <param name="sazba">sazba</param>
        /// <param name="sId">SessionID</param>
        /// <returns>ID sazby</returns>
        public static string VratIDSazbyZCisla(decimal sazba, DBGuid sId)
        {
            // sazba is boxed as a decimal, which matches the decimal parameter of
            // VratIDSazbyZCisla by type.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cSazbaDPHSingl), "VratIDSazbyZCisla", new object[] { sazba, sId }, null);
            else
            {
                cSazbaDPHSingl cls = new cSazbaDPHSingl();
                return cls.VratIDSazbyZCisla(sazba, sId);
            }
        }
    }
}
