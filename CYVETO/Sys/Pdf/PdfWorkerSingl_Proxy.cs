/*
 * Forwards the PDF checks to PdfWorkerSingl. Calls go through CallProcedure.Invoke when
 * AvTrace.OnlyOneProxy is true, and otherwise to a new instance each time.
 */
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using CYVETO.MileRio;

namespace CYVETO.Sys.Pdf
{
    public class PdfWorkerSingl_Proxy
    {
        /// <summary>
        /// The byte array goes into the argument array as one element, and the routed result is
        /// cast to PdfData.
        /// </summary>
        public static PdfData Diagnostic(byte[] data) { if (AvTrace.OnlyOneProxy) { return (PdfData)CallProcedure.Invoke(typeof(PdfWorkerSingl), "Diagnostic", new object[] { data }, null); } else { PdfWorkerSingl a = new PdfWorkerSingl(); return a.Diagnostic(data); } }
        /// <summary>
        /// This method and the next two unbox the routed result to bool, so a null from Invoke
        /// throws instead of reading as false.
        /// </summary>
        public static bool HasPdfExtension(string fileName) { if (AvTrace.OnlyOneProxy) { return (bool)CallProcedure.Invoke(typeof(PdfWorkerSingl), "HasPdfExtension", new object[] { fileName }, null); } else { PdfWorkerSingl a = new PdfWorkerSingl(); return a.HasPdfExtension(fileName); } }
        public static bool HasPdfHeader(string fileName) { if (AvTrace.OnlyOneProxy) { return (bool)CallProcedure.Invoke(typeof(PdfWorkerSingl), "HasPdfHeader", new object[] { fileName }, null); } else { PdfWorkerSingl a = new PdfWorkerSingl(); return a.HasPdfHeader(fileName); } }
        public static bool IsInOutputFormat(string fileName) { if (AvTrace.OnlyOneProxy) { return (bool)CallProcedure.Invoke(typeof(PdfWorkerSingl), "IsInOutputFormat", new object[] { fileName }, null); } else { PdfWorkerSingl a = new PdfWorkerSingl(); return a.IsInOutputFormat(fileName); } }
    }
}
