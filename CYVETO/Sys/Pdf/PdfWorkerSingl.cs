/*
 * Exposes the four static PdfWorker operations as MethodSingl members of a server-side class
 * marked for CaseManager mode; each forwards its argument unchanged and returns PdfWorker's
 * result, so behaviour, exceptions included, matches the static methods.
 */
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio;



namespace CYVETO.Sys.Pdf
{
    [ServerSide(ServerMode.CaseManager)]
    class PdfWorkerSingl : cBaseForSingl
    {
        #region Public Methods
        /// <summary>
        /// Analyza souboru
        /// </summary>
        [MethodSingl]
        public PdfData Diagnostic(byte[] data)
        {
            return PdfWorker.Diagnostic(data);

        }

        [MethodSingl]
        public bool HasPdfExtension(string fileName)
        {
            return PdfWorker.HasPdfExtension(fileName);
        }

        [MethodSingl]
        public bool HasPdfHeader(string fileName)
        {
            return PdfWorker.HasPdfHeader(fileName);
        }

        [MethodSingl]
        public bool IsInOutputFormat(string fileName)
        {
            return PdfWorker.IsInOutputFormat(fileName);
        }
        #endregion
    }
}
