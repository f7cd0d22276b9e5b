/*
 * Reads signing settings for a session with cParametry.DejHodnotu and passes them to SecCore,
 * together with a certificate loaded from a PFX file when a path is configured. The first overload
 * hands a string to SecCore.TimeStampOnly and returns the resulting bytes as Base64. The second
 * decodes a Base64 PDF, builds a signature rectangle from a comma-separated setting, opens the PDF
 * with iTextSharp's PdfReader, passes it to SecCore.SignSHA1 and returns the bytes it gets back as
 * Base64. Neither overload keeps state between calls, and every setting is read again on each
 * call.
 */
using CYVETO.MileRio;
using CYVETO.Sys.Properties;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Web;
using System.Web.Configuration;

namespace CYVETO.Framework
{
    // poskytuje projetí časovým razítkem
    public class ServerBasedTSAC
    {
        [MethodSingl]
        public string SignAndTimeStampServerSide(string Data, string SessionId)
        {
            // Each setting is looked up for the session id cast to DBGuid, with "" as the last
            // argument; the second overload repeats the same lookups.
            string TsacAddress = cParametry.DejHodnotu("adresaProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
            string Heslo = cParametry.DejHodnotu(true, "hesloProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
            string Login = cParametry.DejHodnotu("loginProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
            string DirElectronicSignPath = cParametry.DejHodnotu("dirElektronickaZnackaVypravna", (DBGuid)SessionId, "");
            string ElectronicSignPathPass = cParametry.DejHodnotu(true, "znackaPfxPwd", (DBGuid)SessionId, "");
            string CasovePolitikaZavajDny = cParametry.DejHodnotu("politikaProCasoveRazitkoVypravna", (DBGuid)SessionId, "");

            X509Certificate2 x509_2 = null;
            // Without a configured PFX path x509_2 stays null, and null is what SecCore receives.
            if (!String.IsNullOrEmpty(DirElectronicSignPath))
            {
                // X509Certificate2 reads the PFX file from disk using its password; a missing file
                // or a wrong password makes the constructor throw, which ends the call.
                x509_2 = new X509Certificate2(DirElectronicSignPath, ElectronicSignPathPass);
            }            

            // Use the TSA service to obtain a time-stamp
            CYVETO.MileRio.Security.SecCore secCore = new CYVETO.MileRio.Security.SecCore();
            byte[] DigestWithoutTimestamp = new byte[] { };
            DigestWithoutTimestamp = secCore.TimeStampOnly(x509_2, TsacAddress, Heslo, Login, CasovePolitikaZavajDny, Data);
            return System.Convert.ToBase64String(DigestWithoutTimestamp);
        }

        /// <summary>
        /// Podepsání SHA1 hashe
        /// </summary>
        /// <param name="visibleSignature">Jestli má podpis být zviditelněn</param>
        /// <param name="Stamp">Jestli je požadováno i časové razítko</param>
        /// <param name="pdfData">pdf kterýá by mělo být podepsáno</param>
        [MethodSingl]
        public string SignAndTimeStampServerSide(bool visibleSignature, string pdfData, bool Stamp, string SessionId)
        {
            // Convert.FromBase64String throws FormatException on input that is not valid Base64,
            // before any setting is read.
            byte[] Document = System.Convert.FromBase64String(pdfData);
            if (Document != null)
            {
                string TsacAddress = cParametry.DejHodnotu("adresaProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
                string Heslo = cParametry.DejHodnotu(true, "hesloProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
                string Login = cParametry.DejHodnotu("loginProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
                string CasovePolitikaZavajDny = cParametry.DejHodnotu("politikaProCasoveRazitkoVypravna", (DBGuid)SessionId, "");
                string DirElectronicSignPath = cParametry.DejHodnotu("dirElektronickaZnackaVypravna", (DBGuid)SessionId, "");
                string ElectronicSignPathPass = cParametry.DejHodnotu(true, "znackaPfxPwd", (DBGuid)SessionId, "");
                string SigningRectangleValues = cParametry.DejHodnotu("signingRectangle", (DBGuid)SessionId, "");

                // The setting must hold four comma-separated numbers, and fewer make the indexing
                // below throw. Tracing "10,20,300,200": iTextSharp's Rectangle(urx, ury) gets
                // right 200 and top 300, then Left becomes 10 and Bottom 20. So index 2 is the top
                // edge and index 3 the right edge.
                string[] rectangleValues = SigningRectangleValues.Split(',');
                iTextSharp.text.Rectangle signingRectangle = new iTextSharp.text.Rectangle(float.Parse(rectangleValues[3]), float.Parse(rectangleValues[2]));
                // Left and bottom go through Int32.Parse and must be whole numbers; the other two
                // accept decimals in the current culture's number format.
                signingRectangle.Left = Int32.Parse(rectangleValues[0]);
                signingRectangle.Bottom = Int32.Parse(rectangleValues[1]);

                X509Certificate2 x509_2 = null;
                if (!String.IsNullOrEmpty(DirElectronicSignPath))
                {
                    x509_2 = new X509Certificate2(DirElectronicSignPath, ElectronicSignPathPass);
                }
                iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(Document);
                
                CYVETO.MileRio.Security.SecCore secCore = new CYVETO.MileRio.Security.SecCore();
                // Document is replaced by the bytes SignSHA1 returns, so the Base64 result carries
                // those bytes and not the input PDF.
                Document = secCore.SignSHA1(x509_2, visibleSignature, ref reader, Stamp, null, null, signingRectangle, TsacAddress, Heslo, Login, CasovePolitikaZavajDny);
            }

            return System.Convert.ToBase64String(Document);
        }
    }
}
