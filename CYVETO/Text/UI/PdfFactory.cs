/*
 * Opens a PDF with iTextSharp and returns one PdfVerifyStruct per signature field. Each entry
 * holds the field name, the field's revision numbers, the signer's common name and the result of
 * the signature check.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using Org.BouncyCastle.X509;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Utilities.Encoders;

namespace CYVETO.Text.UI
{
    public class PdfFactory
    {
        /// <summary>
        /// Returns null when the bytes cannot be opened as a PDF, and an empty list when the PDF
        /// has no signatures.
        /// </summary>
        public static List<PdfVerifyStruct> VerifyPdf(byte[] pdf)
        {
            List<PdfVerifyStruct> structlist = new List<PdfVerifyStruct>();
            //Load X509Certificates in the "My" (Personal) Store for the current user
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            // OpenExistingOnly makes Open fail rather than create the current user's personal
            // store when it does not exist.
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection certs = store.Certificates;
            X509CertificateParser parser = new X509CertificateParser();
            List<Org.BouncyCastle.X509.X509Certificate> list = new List<Org.BouncyCastle.X509.X509Certificate>();
            foreach (System.Security.Cryptography.X509Certificates.X509Certificate cert in certs)
            {
                // Each Windows certificate is converted to a BouncyCastle certificate by
                // re-parsing its DER bytes.
                Org.BouncyCastle.X509.X509Certificate certificate = parser.ReadCertificate(cert.GetRawCertData());
                list.Add(certificate);
            }

            //Load all certs in the chain
            ArrayList chain = new ArrayList();
            foreach (System.Security.Cryptography.X509Certificates.X509Certificate cert in certs)
            {
                Org.BouncyCastle.X509.X509Certificate certificate = parser.ReadCertificate(cert.GetRawCertData());
                chain.Add(certificate);
            }

            iTextSharp.text.pdf.PdfReader reader = null;
            try
            {
                reader = new iTextSharp.text.pdf.PdfReader(pdf);
            }
            catch { structlist = null; }
            if (reader != null)
            {
                AcroFields acroFields = reader.AcroFields;
                var sigNames = acroFields.GetSignatureNames();

                for (int i = 0; i < sigNames.Count; i++)
                {
                    PdfVerifyStruct struc = new PdfVerifyStruct();
                    struc.SignatureName = sigNames[i];
                    // True only when the signed byte range spans the whole file, meaning nothing
                    // was appended after this signature.
                    struc.CoversWholeDocument = acroFields.SignatureCoversWholeDocument(sigNames[i]);
                    // For example, a signature added in the second of three revisions gives
                    // DocumentRevision 2 and TotalRevisions 3.
                    struc.DocumentRevision = acroFields.GetRevision(sigNames[i]);
                    struc.TotalRevisions = acroFields.TotalRevisions;

                    // VerifySignature digests the byte range covered by the named field and
                    // returns the parsed signature.
                    iTextSharp.text.pdf.PdfPkcs7 crypto = acroFields.VerifySignature(sigNames[i]);
                    DateTime signDate = crypto.SignDate;
                    Org.BouncyCastle.X509.X509Certificate[] certificates = crypto.Certificates;
                    // Takes the CN field from the subject of the signing certificate.
                    struc.Subject = iTextSharp.text.pdf.PdfPkcs7.GetSubjectFields(crypto.SigningCertificate).GetField("CN");
                    // Stores Verify's result, which is true when the computed digest and the
                    // signature check out.
                    struc.DocumentChanged = crypto.Verify();
                    structlist.Add(struc);
                }
            }
            return structlist;
        }
    }
}
