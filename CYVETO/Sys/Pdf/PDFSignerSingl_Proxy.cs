/*
 * Forwards the PDF bytes, settings and sessionId to PDFSignerSingl.PodepisPDFZnackouOrganizace and
 * returns the resulting byte array. It uses CallProcedure.Invoke when AvTrace.OnlyOneProxy is
 * true, and otherwise a freshly built instance.
 */
namespace CYVETO.Sys.Pdf
{
    using CYVETO.MileRio;

    public class PDFSignerSingl_Proxy
    {
        public static byte[] PodepisPDFZnackouOrganizace(byte[] pdf, PDFConversionSettings settings, string sessionId)
        {
            if (AvTrace.OnlyOneProxy == true)
            {
                return (byte[]) CallProcedure.Invoke(typeof(PDFSignerSingl), "PodepisPDFZnackouOrganizace", new object[]{pdf, settings, sessionId}, null);
            }
            else
            {
                PDFSignerSingl o = new PDFSignerSingl();
                return o.PodepisPDFZnackouOrganizace(pdf, settings, sessionId);
            }
        }



    }
}
