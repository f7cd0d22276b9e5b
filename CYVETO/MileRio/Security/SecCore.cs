/*
 * Both public calls end in casoveRazitko, which builds an RFC 3161 request over a SHA-1 imprint,
 * posts it to the TSA and returns the checked token. TimeStampOnly stamps the hash of a text;
 * SignSHA1 prepares a signature field in an appended copy of the PDF, hashes the signed byte
 * ranges, signs that hash as CMS content, optionally lets pridejCasoveRazitko stamp each signature
 * value, and writes the result into the space reserved in the PDF. A missing certificate or TSA
 * address, an oversized signature and an invalid or missing token surface as
 * OnlyMessageBoxException.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using CYVETO.MileRio.Exceptions;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Tsp;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Podpis na aplikačním serveru: časové razítko RFC 3161 od TSA (adresa, login, heslo a politika z parametrů
    /// volajícího) a podpis PDF certifikátem (PKCS#7 nad SHA-1 hashem dokumentu, volitelně s časovým razítkem),
    /// stejně jako Sys/Pdf/PDFSigner.
    /// </summary>
    public class SecCore
    {
        /// <summary>
        /// Attribute type under which a timestamp token is stored among a signer's unsigned
        /// attributes.
        /// </summary>
        private const string ID_TIME_STAMP_TOKEN = "1.2.840.113549.1.9.16.2.14";

        /// <summary>
        /// Časové razítko nad SHA-1 hashem dat (text v UTF-8); vrací zakódovaný token razítka.
        /// </summary>
        public byte[] TimeStampOnly(X509Certificate2 certifikat, string tsaAdresa, string heslo, string login, string politika, string data)
        {
            // Null data is stamped as the empty text.
            byte[] imprint = new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(data ?? ""));
            return casoveRazitko(certifikat, tsaAdresa, heslo, login, politika, imprint).GetEncoded();
        }

        /// <summary>
        /// Podepíše PDF certifikátem (na poslední stránce; viditelný podpis v obdélníku umisteni) a vrátí bajty
        /// podepsaného PDF. S razitko=true se k podpisu přidá časové razítko TSA.
        /// </summary>
        public byte[] SignSHA1(X509Certificate2 certifikat, bool viditelnyPodpis, ref PdfReader reader, bool razitko, string duvod, string misto, iTextSharp.text.Rectangle umisteni, string tsaAdresa, string heslo, string login, string politika)
        {
            if (certifikat == null)
                throw new OnlyMessageBoxException("Není nastaven certifikát pro podpis (parametr dirElektronickaZnackaVypravna).");

            using (MemoryStream ms = new MemoryStream())
            {
                // The chain holds only the signing certificate, converted to the BouncyCastle form
                // that SetCrypto takes.
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[] { new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(certifikat.RawData) };

                // '\0' keeps the PDF version and the final true appends the signature as an
                // incremental update, so earlier content and signatures stay as they were.
                PdfStamper stp = PdfStamper.CreateSignature(reader, ms, '\0', null, true);
                PdfSignatureAppearance sap = stp.SignatureAppearance;
                if (duvod != null)
                    sap.Reason = duvod;
                if (misto != null)
                    sap.Location = misto;
                // The visible field goes on the last page; a null field name lets iText name the
                // new field.
                if (viditelnyPodpis)
                    sap.SetVisibleSignature(umisteni, reader.NumberOfPages, null);
                // No private key is given to iText; the signature is made below with SignedCms and
                // inserted by hand.
                sap.SetCrypto(null, chain, null, null);

                PdfSignature dic = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);
                dic.Name = certifikat.GetNameInfo(X509NameType.SimpleName, false);
                dic.Date = new PdfDate(DateTime.Now);
                sap.CryptoDictionary = dic;

                // Room for 8192 signature bytes: Contents is written as hex, two characters per
                // byte plus two angle brackets, so 8192 * 2 + 2 = 16386 are reserved. PreClose
                // writes the file with this gap, and only after it does RangeStream give the bytes
                // around the gap.
                int contentEstimated = 8192;
                System.util.INullValueDictionary<PdfName, int> exc = new System.util.NullValueDictionary<PdfName, int>();
                exc[PdfName.Contents] = contentEstimated * 2 + 2;
                sap.PreClose(exc);

                byte[] hash;
                using (Stream s = sap.RangeStream)
                    hash = new SHA1CryptoServiceProvider().ComputeHash(s);

                // With PKCS#7-SHA1 the signed content is the SHA-1 hash of the byte ranges,
                // embedded in the CMS rather than detached. Only the end certificate is included,
                // and silent set to false lets Windows prompt, for example for a smart-card PIN.
                SignedCms cms = new SignedCms(new System.Security.Cryptography.Pkcs.ContentInfo(hash), false);
                CmsSigner signer = new CmsSigner(certifikat);
                signer.IncludeOption = X509IncludeOption.EndCertOnly;
                cms.ComputeSignature(signer, false);
                byte[] pk = cms.Encode();

                if (razitko)
                    pk = pridejCasoveRazitko(pk, certifikat, tsaAdresa, heslo, login, politika);
                // The check follows the timestamp because the token enlarges the CMS; a 6000-byte
                // signature is copied into the 8192-byte buffer and the remaining 2192 zero bytes
                // fill the reserved hex exactly.
                if (pk.Length > contentEstimated)
                    throw new OnlyMessageBoxException("Podpis je větší než místo pro něj vyhrazené v PDF.");

                byte[] outc = new byte[contentEstimated];
                Array.Copy(pk, 0, outc, 0, pk.Length);
                PdfDictionary dictionary = new PdfDictionary();
                dictionary.Put(PdfName.Contents, new PdfString(outc).SetHexWriting(true));
                sap.Close(dictionary);

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Ke každému podpisu v PKCS#7 přidá jako nepodepsaný atribut časové razítko nad hashem podpisu.
        /// </summary>
        private byte[] pridejCasoveRazitko(byte[] pk, X509Certificate2 certifikat, string tsaAdresa, string heslo, string login, string politika)
        {
            CmsSignedData signedData = new CmsSignedData(pk);
            System.Collections.Generic.List<SignerInformation> podpisy = new System.Collections.Generic.List<SignerInformation>();
            foreach (SignerInformation podpis in signedData.GetSignerInfos().GetSigners())
            {
                // The imprint is the SHA-1 of the signature value, so the token dates the
                // signature; each signer costs one TSA request.
                byte[] imprint = new SHA1CryptoServiceProvider().ComputeHash(podpis.GetSignature());
                TimeStampToken token = casoveRazitko(certifikat, tsaAdresa, heslo, login, politika, imprint);

                DerObjectIdentifier id = new DerObjectIdentifier(ID_TIME_STAMP_TOKEN);
                Asn1Object asn1 = new Asn1InputStream(token.GetEncoded()).ReadObject();
                System.Collections.Generic.Dictionary<DerObjectIdentifier, object> atributy = new System.Collections.Generic.Dictionary<DerObjectIdentifier, object>();
                atributy.Add(id, new Org.BouncyCastle.Asn1.Cms.Attribute(id, new DerSet(asn1)));
                // ReplaceUnsignedAttributes sets the signer's whole unsigned table, so any other
                // unsigned attributes are dropped and the token is the only one left.
                podpisy.Add(SignerInformation.ReplaceUnsignedAttributes(podpis, new Org.BouncyCastle.Asn1.Cms.AttributeTable(atributy)));
            }
            return CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(podpisy)).GetEncoded();
        }

        /// <summary>
        /// Požadavek na časové razítko nad SHA-1 otiskem poslaný na TSA (POST application/timestamp-query,
        /// klientský certifikát, Basic autentizace loginem a heslem); odpověď se ověří proti požadavku.
        /// </summary>
        private TimeStampToken casoveRazitko(X509Certificate2 certifikat, string tsaAdresa, string heslo, string login, string politika, byte[] imprint)
        {
            if (string.IsNullOrEmpty(tsaAdresa))
                throw new OnlyMessageBoxException("Není nastavena adresa TSA pro časové razítko (parametr adresaProCasoveRazitkoVypravna).");

            TimeStampRequestGenerator generator = new TimeStampRequestGenerator();
            // Asks the TSA to put its certificate into the token; the policy OID is sent only when
            // given.
            generator.SetCertReq(true);
            if (!string.IsNullOrEmpty(politika))
                generator.SetReqPolicy(politika);
            // The current tick count is the nonce that Validate later compares with the response.
            TimeStampRequest request = generator.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, imprint, Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.Now.Ticks));
            byte[] requestBytes = request.GetEncoded();

            HttpWebRequest tsaRequest = (HttpWebRequest)WebRequest.Create(tsaAdresa);
            if (certifikat != null)
                tsaRequest.ClientCertificates.Add(certifikat);
            tsaRequest.Method = "POST";
            tsaRequest.ContentType = "application/timestamp-query";
            // Basic credentials go only with a non-empty login; a null password gives "login:".
            if (!string.IsNullOrEmpty(login))
                tsaRequest.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(login + ":" + heslo)));
            tsaRequest.ContentLength = requestBytes.Length;
            using (Stream requestStream = tsaRequest.GetRequestStream())
                requestStream.Write(requestBytes, 0, requestBytes.Length);

            byte[] responseBytes;
            // HTTP and network errors leave GetResponse as WebException, not as the message
            // exceptions used here.
            using (WebResponse webResponse = tsaRequest.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                webResponse.GetResponseStream().CopyTo(ms);
                responseBytes = ms.ToArray();
            }

            TimeStampResponse response = new TimeStampResponse(responseBytes);
            try
            {
                // Validate checks the token against the request, the imprint and nonce among other
                // fields, and each failure becomes one message.
                response.Validate(request);
            }
            catch (TspException)
            {
                throw new OnlyMessageBoxException("TSA vrátila neplatné časové razítko.");
            }
            // A response that is not granted carries no token and passes Validate, so this check
            // catches a refused request.
            if (response.TimeStampToken == null)
                throw new OnlyMessageBoxException("TSA nevytvořila časové razítko.");
            return response.TimeStampToken;
        }
    }
}
