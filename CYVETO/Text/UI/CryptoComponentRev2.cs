/*
 * Signs, verifies and unwraps CMS (PKCS #7) messages with the .NET SignedCms classes, and adds
 * signature time-stamps (RFC 3161) to them with BouncyCastle. TimeStampData parses the signed data
 * and asks getTimeStampToken for one token per signer, computed over that signer's signature
 * value. It then writes each token back into the signer as an unsigned attribute and re-encodes
 * the message. getTimeStampToken posts the DER-encoded request over HTTP or HTTPS and validates
 * the answer against the request. The other methods each wrap one SignedCms operation and report
 * most failures through a false return plus a null or message out value.
 */
using System;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Net;
using System.IO;
using System.Security.Cryptography.Xml;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.X509;
using CYVETO.Text.UI;


namespace CYVETO.Text.UI
{
    public class CryptoComponentRev2 : ICryptoComponent
    {
        /// <summary>
        /// Returns false when any signer's token request threw, but still writes TimeStampedData. A
        /// malformed SignedData makes the CmsSignedData constructor throw, and that exception is
        /// not caught here.
        /// </summary>
        public bool TimeStampData(byte[] SignedData, out byte[] TimeStampedData, TimeStampMethod TimeStampMethod, string TimeStampPolicy, string TimeStampServer, string TimeStampUser, string TimeStampPassword, X509Certificate2 TimeStampServerCertificate)
        {
            bool result = true;

            CmsSignedData signedCms = new CmsSignedData(SignedData);

            System.Collections.Generic.List<Org.BouncyCastle.Cms.SignerInformation> timestampedSigners = new System.Collections.Generic.List<Org.BouncyCastle.Cms.SignerInformation>();

            // Each signer is stamped separately, with its own request and nonce.
            foreach (Org.BouncyCastle.Cms.SignerInformation signer in signedCms.GetSignerInfos().GetSigners())
            {
                byte[] signature = signer.GetSignature();
                SHA1 hash = new SHA1CryptoServiceProvider();
                // The message imprint is the SHA-1 of the signature bytes, not of the content,
                // because a signature time-stamp token covers the signature value.
                byte[] hashedMessage = hash.ComputeHash(signature);

                Org.BouncyCastle.Tsp.TimeStampRequestGenerator timeStampRequestGen = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
                // Asks the time-stamp server to put its certificate into the token.
                timeStampRequestGen.SetCertReq(true);
                timeStampRequestGen.SetReqPolicy(TimeStampPolicy);

                // The nonce is the current local tick count. The response must echo it for
                // Validate in getTimeStampToken to pass.
                BigInteger nonce = BigInteger.ValueOf(DateTime.Now.Ticks);
                // The algorithm OID must name the same hash used for hashedMessage above, so
                // changing one means changing the other.
                Org.BouncyCastle.Tsp.TimeStampRequest timeStampRequest = timeStampRequestGen.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, hashedMessage, nonce);

                Org.BouncyCastle.Tsp.TimeStampToken timeStampToken = null;

                try
                {
                    // Any exception, including the NotSupportedException for TCP, only clears
                    // result; the loop goes on with the next signer.
                    timeStampToken = getTimeStampToken(timeStampRequest, TimeStampMethod, TimeStampServer, TimeStampUser, TimeStampPassword, TimeStampServerCertificate);
                }
                catch
                {
                    result = false;
                }

                if (timeStampToken != null)
                {
                    System.Collections.Generic.Dictionary<Org.BouncyCastle.Asn1.DerObjectIdentifier, object> hashTable = new System.Collections.Generic.Dictionary<Org.BouncyCastle.Asn1.DerObjectIdentifier, object>();

                    // The token is re-read as a generic ASN.1 object and wrapped in a SET, because
                    // CMS attribute values are encoded as a SET.
                    Org.BouncyCastle.Asn1.Asn1Object tokenObject = new Org.BouncyCastle.Asn1.Asn1InputStream(timeStampToken.GetEncoded()).ReadObject();
                    Org.BouncyCastle.Asn1.DerSet tokenObjectSet = new Org.BouncyCastle.Asn1.DerSet(tokenObject);
                    Org.BouncyCastle.Asn1.Cms.Attribute timestampAttr = new Org.BouncyCastle.Asn1.Cms.Attribute(new Org.BouncyCastle.Asn1.DerObjectIdentifier(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdAASignatureTimeStampToken.Id), tokenObjectSet);
                    // Keyed by the id-aa-signatureTimeStampToken OID, the attribute type for a
                    // token on a signature.
                    hashTable.Add(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdAASignatureTimeStampToken, timestampAttr);

                    Org.BouncyCastle.Asn1.Cms.AttributeTable timestampTable = new Org.BouncyCastle.Asn1.Cms.AttributeTable(hashTable);
                    // ReplaceUnsignedAttributes swaps the signer's unsigned attributes for this
                    // table, so the new token is the only unsigned attribute the rebuilt signer
                    // carries.
                    timestampedSigners.Add(Org.BouncyCastle.Cms.SignerInformation.ReplaceUnsignedAttributes(signer, timestampTable));
                }
            }
            // Set signers of signed data object.
            Org.BouncyCastle.Cms.SignerInformationStore newSigners = new Org.BouncyCastle.Cms.SignerInformationStore(timestampedSigners);
            // ReplaceSigners keeps the content and certificates of the parsed message and swaps in
            // the new signer set.
            Org.BouncyCastle.Cms.CmsSignedData newSignedData = CmsSignedData.ReplaceSigners(signedCms, newSigners);

            TimeStampedData = newSignedData.GetEncoded();

            return result;
        }

        /// <summary>
        /// Throws on network failure, on an HTTP error status from GetResponse, and on a parse or
        /// validation failure. TimeStampData turns any of these into a false result.
        /// </summary>
        protected Org.BouncyCastle.Tsp.TimeStampToken getTimeStampToken(Org.BouncyCastle.Tsp.TimeStampRequest TimeStampRequest, TimeStampMethod TimeStampMethod, string TimeStampServer, string TimeStampUser, string TimeStampPassword, X509Certificate2 TimeStampServerCertificate)
        {
            byte[] asn1Request = TimeStampRequest.GetEncoded();
            Org.BouncyCastle.Tsp.TimeStampToken TimeStampToken = null;

            HttpWebRequest Request = null;
            HttpWebResponse Response = null;

            Org.BouncyCastle.Tsp.TimeStampResponse timeStampResponse = null;

            switch (TimeStampMethod)
            {
                // Both methods share one path; the scheme in the TimeStampServer URL decides
                // whether TLS is used.
                case TimeStampMethod.HTTP:
                case TimeStampMethod.HTTPS:
                    Request = WebRequest.Create(TimeStampServer) as System.Net.HttpWebRequest;
                    Request.Method = "POST";
                    // This content type marks an RFC 3161 query sent over HTTP.
                    Request.ContentType = "application/timestamp-query";
                    // The header is always added. User and password are joined by a colon and
                    // Base64-encoded from ASCII, so user "a" and password "b" give "Basic YTpi".
                    Request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(TimeStampUser + ":" + TimeStampPassword)));
                    // The certificate is offered as a TLS client certificate for this request.
                    if (TimeStampServerCertificate != null)
                        Request.ClientCertificates.Add(TimeStampServerCertificate);
                    // The length must be set before GetRequestStream opens the body.
                    Request.ContentLength = asn1Request.Length;

                    using (Stream requestStream = Request.GetRequestStream())
                    {
                        requestStream.Write(asn1Request, 0, asn1Request.Length);
                        requestStream.Close();
                    }

                    Response = (HttpWebResponse)Request.GetResponse();

                    try
                    {
                        using (Stream responseStream = new BufferedStream(Response.GetResponseStream()))
                        {
                            // The TimeStampResponse constructor parses the whole DER response from
                            // the stream.
                            timeStampResponse = new Org.BouncyCastle.Tsp.TimeStampResponse(responseStream);
                        }
                    }
                    catch
                    {
                        // Any parse failure is rethrown as a plain Exception carrying this fixed
                        // text.
                        throw new Exception("Chyba při spracování HttpWebResponse");
                    }
                    if (timeStampResponse != null)
                    {
                        // Validate throws when the token does not match the request, for example a
                        // different nonce or message imprint.
                        timeStampResponse.Validate(TimeStampRequest);
                    }
                    TimeStampToken = timeStampResponse.TimeStampToken;

                    break;

                case TimeStampMethod.TCP:
                    // The exception propagates to the caller; in TimeStampData it becomes a false
                    // result.
                    throw new NotSupportedException();
            }

            // Stays null for a method value that matches no case.
            return TimeStampToken;
        }

        /// <summary>
        /// Decodes an existing message, adds one more signer using the certificate's private key,
        /// re-encodes, and then checks every signature. If the check throws, the already-encoded
        /// bytes are discarded: ReSignedData becomes null and Message holds the exception text.
        /// </summary>
        public bool AddSignatureToSignedData(byte[] SignedData, out byte[] ReSignedData, X509Certificate2 Certificate, bool IncludeEndCertificateOnly, out string Message)
        {
            bool result = true;

            try
            {
                SignedCms signedCms = new SignedCms();
                signedCms.Decode(SignedData);
                signedCms.ComputeSignature(new CmsSigner(Certificate));
                ReSignedData = signedCms.Encode();
                // With false, CheckSignature validates the signer certificates as well as the
                // signatures.
                signedCms.CheckSignature(false);
                Message = "Valid";
            }
            catch (Exception ex)
            {
                result = false;
                ReSignedData = null;
                Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Verifies a message whose content is embedded. Only CryptographicException is caught, so
        /// other exceptions, for example from a null argument, reach the caller.
        /// </summary>
        public bool VerifySignedData(byte[] SignedData, out string Message)
        {
            bool result = true;

            try
            {
                SignedCms signedCms = new SignedCms();
                signedCms.Decode(SignedData);
                signedCms.CheckSignature(false);
                Message = "Valid";
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                result = false;
                Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// For a detached signature the content must be supplied up front: the SignedCms is built
        /// with the content and detached set to true before Decode, and CheckSignature then hashes
        /// that content.
        /// </summary>
        public bool VerifySignedData(byte[] Signature, byte[] Content, out string Message)
        {
            bool result = true;

            try
            {
                ContentInfo contentInfo = new ContentInfo(Content);
                SignedCms signedCms = new SignedCms(contentInfo, true);
                signedCms.Decode(Signature);
                signedCms.CheckSignature(false);
                Message = "Valid";
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                result = false;
                Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Encapsulates Content in the output (detached false). Passing silent false to
        /// ComputeSignature allows the key's provider to show a prompt, such as a PIN dialog. Any
        /// failure gives false and a null SignedData.
        /// </summary>
        public bool SignData(byte[] Content, X509Certificate2 Certificate, out byte[] SignedData, bool IncludeEndCertOnly)
        {
            bool result = true;

            try
            {
                ContentInfo contentInfo = new ContentInfo(Content);
                SignedCms signedCms = new SignedCms(contentInfo, false);
                CmsSigner signer = new CmsSigner(Certificate);
                // EndCertOnly puts only the signer's certificate into the message; otherwise the
                // CmsSigner default include option applies.
                if (IncludeEndCertOnly)
                {
                    signer.IncludeOption = System.Security.Cryptography.X509Certificates.X509IncludeOption.EndCertOnly;
                }
                signedCms.ComputeSignature(signer, false);
                SignedData = signedCms.Encode();
            }
            catch
            {
                result = false;
                SignedData = null;
            }

            return result;
        }

        /// <summary>
        /// Same as SignData except detached is true. The output holds no content, so it must be
        /// checked with the VerifySignedData overload that takes Content.
        /// </summary>
        public bool SignDataDetached(byte[] Content, X509Certificate2 Certificate, out byte[] DetachedSignature, bool IncludeEndCertOnly)
        {
            bool result = true;

            try
            {
                ContentInfo contentInfo = new ContentInfo(Content);
                SignedCms signedCms = new SignedCms(contentInfo, true);
                CmsSigner signer = new CmsSigner(Certificate);
                if (IncludeEndCertOnly)
                {
                    signer.IncludeOption = System.Security.Cryptography.X509Certificates.X509IncludeOption.EndCertOnly;
                }
                signedCms.ComputeSignature(signer, false);
                DetachedSignature = signedCms.Encode();
            }
            catch
            {
                result = false;
                DetachedSignature = null;
            }

            return result;
        }

        /// <summary>
        /// Decodes only and performs no signature check before returning the embedded content.
        /// </summary>
        public bool GetContentFromSignedData(byte[] SignedData, out byte[] Content)
        {
            bool result = true;

            try
            {
                SignedCms signedCms = new SignedCms();
                signedCms.Decode(SignedData);
                Content = signedCms.ContentInfo.Content;
            }
            catch
            {
                result = false;
                Content = null;
            }

            return result;
        }
    }
}
