/*
 * Signs a PDF with the organisation's mark: PodepisPDFZnackouOrganizace gets the certificate for
 * the session from TimeStampSingl.ZnackaOrganizace and passes it, with the unchanged PDF bytes,
 * settings and session, to PDFSigner.PodepisPDFCertifikatem.
 */
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio;

namespace CYVETO.Sys.Pdf
{
    [ServerSide(ServerMode.CaseManager)]
    class PDFSignerSingl :cBaseForSingl
    {
        /// <summary>
        /// Podepíše vygenerované pdf znaèkou organizace.
        /// </summary>
        [MethodSingl]
        public byte[] PodepisPDFZnackouOrganizace(byte[] pdf, PDFConversionSettings settings, string sessionId)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 certifikat = TimeStampSingl.ZnackaOrganizace(sessionId, false);
            
            return PDFSigner.PodepisPDFCertifikatem(pdf, certifikat, settings, sessionId);
        }
    }
}
