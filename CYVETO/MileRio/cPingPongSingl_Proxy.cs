/*
 * Passes a byte array to cPingPongSingl.AJedem and returns the byte array it gives back. The call
 * goes through CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, or through a new instance
 * otherwise.
 */
using CYVETO.Servis;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cPingPongSingl_Proxy
    {
        #region Static

        public static byte[] AJedem(byte[] prenasenePoleBytu)
        {
            if (AvTrace.OnlyOneProxy)
            {
                return (byte[])CallProcedure.Invoke(typeof(cPingPongSingl), "AJedem", new object[] { prenasenePoleBytu });
            }
            else
            {
                cPingPongSingl Wrk = new cPingPongSingl();
                return Wrk.AJedem(prenasenePoleBytu);
            }
        }

        #endregion
    }
}
