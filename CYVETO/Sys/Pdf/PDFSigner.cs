/*
 * Signs a PDF in memory with an X509 certificate and returns the signed bytes.
 * PodepisPDFCertifikatem opens the document with iTextSharp, places a visible or hidden signature
 * field and reserves space for the signature value. It then hashes the byte ranges outside that
 * space with SHA-1 and signs the hash as attached CMS content with the .NET SignedCms. When
 * settings ask for it, each signer gets a time-stamp token from a time-stamp authority through
 * Bouncy Castle. The finished CMS is written into the reserved space, and the request and receipt
 * times of the time-stamp are recorded back into settings.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using CYVETO.MileRio;
using Org.BouncyCastle.X509;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;
using CYVETO.MileRio.Exceptions;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using System.Collections.Generic;

namespace CYVETO.Sys.Pdf
{
    /// <summary>
    /// Tøída zajišťující elektronické podepisování PDF souborù.
    /// </summary>
    public static class PDFSigner
    {
        /// <summary>
        /// Object identifier under which the time-stamp token is attached to each signer as an
        /// unsigned attribute.
        /// </summary>
        private const string ID_TIME_STAMP_TOKEN = "1.2.840.113549.1.9.16.2.14";

        #region Public Methods

        /// <summary>
        /// Podepíše pdf dokument zoterm certifikátem.
        /// <param name="pdf">Pole bajtù zdrojového pdf dokument, který se má podepsat.</param>
        /// <param name="certifikat">Certifikát jehož soukrmý klíč bude uložen do zaúètu.</param>
        /// <param name="settings">Pøi vkládání likvidaèního listu obsahuje pozici ZLP.</param>
        /// <returns>Bajty podepsaného s vloženým podpisem pdf.</returns>
        /// </summary>
        public static byte[] PodepisPDFCertifikatem(byte[] pdf, X509Certificate2 certifikat, PDFConversionSettings settings, string sessionId)
        {
            byte[] podepsanyPdf = null;

            iTextSharp.text.Rectangle pozice = null;
            if (settings.LikvidacniList)
            {
                pozice = settings.LLPodpisUmisteni;
                //Je potøeba posunout podpis o 10 nebot je dulezity prostor na èást podpisu.
                pozice.Top += 10;
            }
            else
            {
                // The two-argument Rectangle constructor sets the upper-right corner to (Vyska,
                // Delka) with the lower-left corner at the origin; Left and Bottom then move the
                // lower-left corner to (PoziceX, PoziceY), so Vyska and Delka act as coordinates,
                // not sizes.
                pozice = new iTextSharp.text.Rectangle((float)settings.Vyska, (float)settings.Delka);
                pozice.Left = (float)settings.PoziceX;
                pozice.Bottom = (float)settings.PoziceY;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                //Vytvoøení seznamu certifikátù
                X509CertificateParser certParse = new X509CertificateParser();
                // The chain holds only the signer's own certificate, converted to Bouncy Castle
                // form because iTextSharp expects that type.
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[] { certParse.ReadCertificate(certifikat.RawData) };

                //naèti pdf
                PdfReader reader = new PdfReader(pdf);
                //vytvoø pøepisovaè pro pdf
                PdfStamper stp = PdfStamper.CreateSignature(reader, ms, '5', null, true);
                // The stamper above is created with append set to true, so the signature is
                // written as an incremental update and signatures already in the document are
                // kept; '5' is the PDF version character of the output.
                PdfSignatureAppearance sap = stp.SignatureAppearance;

                // The default page is the last one, or page 1 for a one-page file; a liquidation
                // sheet may override it with CisloStrankyPodpisu when that is above -1 and not
                // past the last page. Example: 3 pages with no override gives 3, an override of 2
                // gives 2.
                int stranaPodpisu = 1;

                if (reader.NumberOfPages > 1)
                    stranaPodpisu = reader.NumberOfPages;

                if (settings.LikvidacniList && settings.CisloStrankyPodpisu > -1 && settings.CisloStrankyPodpisu <= reader.NumberOfPages)
                    stranaPodpisu = settings.CisloStrankyPodpisu;

                //Uprav poradi podpisu u PDF.
                AcroFields af = reader.AcroFields;
                // Field name suffix is the existing signature count plus one, so a document
                // already signed twice gets SIGNATURE3; if GetSignatureNames returns null the
                // suffix stays 0.
                int podpisu = 0;
                IList<string> sigNames = af.GetSignatureNames();
                if (sigNames != null)
                    podpisu = sigNames.Count + 1;

                string ConvertedCN = certifikat.SubjectName.Name;

                // Cp1250 encoding lets Central European characters of the subject name render;
                // liquidation sheets use 8 pt black, other documents 10 pt.
                BaseFont baseFont = BaseFont.CreateFont("Helvetica", "Cp1250", false);
                Font pdfFont = settings.LikvidacniList ? new Font(baseFont, 8, Font.NORMAL, iTextSharp.text.BaseColor.Black) : new Font(baseFont, 10, Font.NORMAL);
                sap.Layer2Font = pdfFont;

                // Liquidation sheets show only the common name; other documents also show the
                // current date and the title taken from the subject name.
                sap.Layer2Text = ConvertMulti.GetLayer2Text(settings.LikvidacniList ? null : DateTime.Now.CYVETOToShortDateString(true), ConvertMulti.GetCN(ConvertedCN), settings.LikvidacniList ? null : ConvertMulti.GetTitle(ConvertedCN));
                if (settings.LikvidacniList)
                    sap.Acro6Layers = true;

                // With SkrytPodpis the signature is still added, only no visible rectangle is
                // placed on the page.
                if (!settings.SkrytPodpis)
                    sap.SetVisibleSignature(pozice, stranaPodpisu, "SIGNATURE" + podpisu);
                
                // No private key is handed to iTextSharp, only the chain; the signature bytes are
                // produced below by SignedCms and inserted through Close.
                sap.SetCrypto(null, chain, null, null);
                sap.Render = PdfSignatureAppearance.SignatureRender.Description;

                // The adbe.pkcs7.sha1 subfilter means the signed content is the SHA-1 digest of
                // the byte ranges, embedded in the PKCS#7, which matches the ContentInfo built
                // below.
                PdfSignature dic = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);
                dic.Name = certifikat.GetNameInfo(X509NameType.SimpleName, false);
                dic.Date = new PdfDate(DateTime.Now);

                sap.CryptoDictionary = dic;
                // Reserved space for the encoded CMS: each byte is written as two hex digits plus
                // two angle brackets, so 8192 bytes reserve 8192 * 2 + 2 = 16386 characters for
                // Contents. PreClose must run before RangeStream is read, since it fixes the byte
                // ranges.
                int contentEstimated = 8192;
                System.util.INullValueDictionary<PdfName, int> exc = new System.util.NullValueDictionary<PdfName, int>();
                exc[PdfName.Contents] = contentEstimated * 2 + 2;
                sap.PreClose(exc);

                // The range stream yields every document byte except the reserved Contents value;
                // it is hashed in 8192-byte blocks, and TransformFinalBlock with zero length
                // completes the digest.
                HashAlgorithm sha = new SHA1CryptoServiceProvider();
                Stream s = sap.RangeStream;
                try
                {
                    int read = 0;
                    byte[] buff = new byte[8192];
                    while ((read = s.Read(buff, 0, 8192)) > 0)
                    {
                        sha.TransformBlock(buff, 0, read, buff, 0);
                    }
                    sha.TransformFinalBlock(buff, 0, 0);


                    byte[] pk = null;

                    // outc stays 8192 bytes long and is zero-padded after the CMS; if the encoded
                    // CMS, with any time-stamp, is longer, Array.Copy below throws.
                    byte[] outc = new byte[contentEstimated];

                    // Passing false for detached embeds the digest itself as signed content;
                    // EndCertOnly puts just the signing certificate into the CMS, not its issuers.
                    System.Security.Cryptography.Pkcs.ContentInfo content = new System.Security.Cryptography.Pkcs.ContentInfo(sha.Hash);
                    CmsSigner signer = new CmsSigner(certifikat);

                    signer.IncludeOption = X509IncludeOption.EndCertOnly;
                    SignedCms cms = new SignedCms(content, false);

                    cms.ComputeSignature(signer, false);
                    pk = cms.Encode();

                    // Time-stamping rewrites the CMS with Bouncy Castle: each signer's signature
                    // value is hashed with SHA-1 and sent to the authority, and the returned token
                    // is added as an unsigned attribute, which leaves the signed content
                    // unchanged.
                    if (settings.CasoveRazitko)
                    {
                        CmsSignedData signedData = new CmsSignedData(pk);

                        List<SignerInformation> signerInformationList = new List<SignerInformation>();

                        // For each SignerInformation in the CMS SignedData
                        foreach (SignerInformation signerInformation in signedData.GetSignerInfos().GetSigners())
                        {
                            // Use the signature as the message imprint
                            byte[] signature = signerInformation.GetSignature();
                            SHA1 sha1 = new SHA1CryptoServiceProvider();
                            byte[] imprint = sha1.ComputeHash(signature);

                            // Construct Time Stamp Request, DER encoded
                            TimeStampRequestGenerator tsqGenerator = new TimeStampRequestGenerator();
                            tsqGenerator.SetCertReq(true);
                            // The policy is optional: an empty parameter value leaves the request
                            // without a policy.
                            string policy = cParametry.DejHodnotu("politikaProCasoveRazitkoVypravna", (DBGuid)sessionId, "");
                            if (!string.IsNullOrEmpty(policy))
                                tsqGenerator.SetReqPolicy(policy);
                            // Unique nonce
                            Org.BouncyCastle.Math.BigInteger nonce = Org.BouncyCastle.Math.BigInteger.ValueOf(Enviroment.ServerInfo.Now.Ticks);
                            // The nonce is taken from the server clock ticks; Validate below
                            // checks the response against this request, including nonce and
                            // imprint.
                            TimeStampRequest request = tsqGenerator.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, imprint, nonce);
                            byte[] requestBytes = request.GetEncoded();

                            // Request and receipt times are written into settings around the proxy
                            // call; the delivery time is set equal to the receipt time.
                            settings.DatumOdeslaniZadostiOCasoveRazitko = (DBDateTime)Enviroment.ServerInfo.Now;
                            byte[] response = TimeStampSingl_Proxy.VytvorCasoveRazitko(requestBytes, sessionId);
                            settings.DatumObdrzeniCasovehoRazitka = (DBDateTime)Enviroment.ServerInfo.Now;

                            settings.DatumDoruceniZadostiOCasoveRazitko = settings.DatumObdrzeniCasovehoRazitka;

                            if (response == null)
                                throw new OnlyMessageBoxException("TSA nevytvořila časové razítko.");

                            TimeStampResponse tsResponse = new TimeStampResponse(response);

                            if (tsResponse == null)
                                throw new OnlyMessageBoxException("Chybně vytvořené časové razítko.");
                            

                            // Any exception from validation is replaced by an
                            // OnlyMessageBoxException with a fixed message.
                            try
                            {
                                tsResponse.Validate(request);
                            }
                            catch
                            {
                                throw new OnlyMessageBoxException("Nově vytvořené časové razítko není validní.");
                            }

                            // Store the Time Stamp Token in an unsignedAttributes structure
                            TimeStampToken timeStampToken = tsResponse.TimeStampToken;

                            // The token is re-parsed as an ASN.1 object, wrapped in a set and
                            // stored under ID_TIME_STAMP_TOKEN; ReplaceUnsignedAttributes then
                            // swaps the signer's unsigned attributes for this table, which holds
                            // only the token.
                            Dictionary<DerObjectIdentifier, object> unsignedAttributes = new Dictionary<DerObjectIdentifier, object>();
                            DerObjectIdentifier id_time_stamp_token = new DerObjectIdentifier(ID_TIME_STAMP_TOKEN);

                            Asn1Object asn1 = null;

                            asn1 = new Asn1InputStream(timeStampToken.GetEncoded()).ReadObject();

                            if (asn1 == null)
                                throw new OnlyMessageBoxException("Chyba při vytváření tokenu časového razítka.");

                            DerSet derSet = new DerSet(asn1);

                            Org.BouncyCastle.Asn1.Cms.Attribute attr = new Org.BouncyCastle.Asn1.Cms.Attribute(id_time_stamp_token, derSet);
                            unsignedAttributes.Add(id_time_stamp_token, attr);

                            AttributeTable signedAttributes = new AttributeTable(unsignedAttributes);

                            // Replace the signer's SignerInformation with a new instance that contains the Time Stamp Token as an unsignedAttribute.
                            signerInformationList.Add(SignerInformation.ReplaceUnsignedAttributes(signerInformation, signedAttributes));
                        }
                        // The rebuilt signers replace the originals in the SignedData, and pk then
                        // holds the time-stamped CMS.
                        SignerInformationStore signerInformationStore = new SignerInformationStore(signerInformationList);
                        CmsSignedData replacedCmsS = CmsSignedData.ReplaceSigners(signedData, signerInformationStore);
                        pk = replacedCmsS.GetEncoded();


                    }

                    PdfDictionary δictionary = new PdfDictionary();


                    // The CMS goes hex-written into the reserved Contents; Close writes it and
                    // completes the document in ms.
                    System.Array.Copy(pk, 0, outc, 0, pk.Length);
                    δictionary.Put(PdfName.Contents, new PdfString(outc).SetHexWriting(true));

                    sap.Close(δictionary);
                }
                finally
                {
                    // The range stream is disposed even when signing or time-stamping throws; such
                    // exceptions still reach the caller.
                    if (s != null)
                        s.Dispose();
                }

                // ms holds the whole signed document only after sap.Close has run.
                podepsanyPdf = ms.ToArray();
            }

            return podepsanyPdf;
        }
        #endregion
    }
}
