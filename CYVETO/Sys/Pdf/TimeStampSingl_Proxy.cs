/*
 * Forwards two calls to TimeStampSingl and decides on AvTrace.OnlyOneProxy for each call. When the
 * flag is true it passes the type, the method name and the arguments to CallProcedure.Invoke.
 * Otherwise it builds a new TimeStampSingl and calls it directly. VytvorCasoveRazitko returns a
 * byte array, and KontrolaZnackyOrganizace returns nothing.
 */
namespace CYVETO.Sys.Pdf
{
    using CYVETO.MileRio;

    public class TimeStampSingl_Proxy
    {
        public static byte[] VytvorCasoveRazitko(byte[] tsRequest, string sessionId)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                return (byte[]) CallProcedure.Invoke(typeof(TimeStampSingl), "VytvorCasoveRazitko", new object[]{tsRequest, sessionId}, null);
            }
            else
            {
                TimeStampSingl o = new TimeStampSingl();
                return o.VytvorCasoveRazitko(tsRequest, sessionId);
            }
        }

        public static void KontrolaZnackyOrganizace(string sessionId)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                // Any value Invoke hands back is dropped, because the target method is void.
                CallProcedure.Invoke(typeof(CYVETO.Sys.Pdf.TimeStampSingl), "KontrolaZnackyOrganizace", new object[]{sessionId}, null);
            }
            else
            {
                TimeStampSingl o = new TimeStampSingl();
                o.KontrolaZnackyOrganizace(sessionId);
            }
        }
    }
}
