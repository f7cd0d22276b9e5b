/*
 * Forwards the ps string and sessionId to GhostScriptSingl.KonvertujPostScriptDoPDF and returns
 * its byte array. When AvTrace.OnlyOneProxy is true it goes through CallProcedure.Invoke, and
 * otherwise it calls a new instance directly.
 */
namespace CYVETO.Sys.Pdf
{
    using CYVETO.MileRio;

    public class GhostScriptSingl_Proxy
    {
        public static byte[] KonvertujPostScriptDoPDF(string ps, string sessionId)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                return (byte[]) CallProcedure.Invoke(typeof(GhostScriptSingl), "KonvertujPostScriptDoPDF", new object[]{ps, sessionId}, null);
            }
            else
            {
                GhostScriptSingl o = new GhostScriptSingl();
                return o.KonvertujPostScriptDoPDF(ps, sessionId);
            }
        }



    }
}
