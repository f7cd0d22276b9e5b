/*
 * Provides the program's cryptographic helpers: finding X.509 certificates in the Windows stores,
 * signing and verifying XML with XML-DSig, signing PDFs with a CMS/PKCS#7 signature that may carry
 * a time-stamp token from a remote authority, password-based symmetric encryption, and hex or
 * Base64 digests of files and strings. Certificate lookups and the PDF/CMS helpers are static. The
 * XML, hash and cipher methods are instance methods, and the file and string hash methods share
 * one MD5 and one SHA-1 object held by the instance. Most XML signing paths build a SignedXml with
 * an enveloped-signature reference and append the resulting Signature element to a target
 * document. PDF signing hashes the PDF byte range with SHA-1, wraps that digest in CMS through
 * _HelperSignAndStampMessage or SignedCms, and writes the CMS into a fixed reserved Contents slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Xml;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using CYVETO.MileRio.Exceptions;
using System.Data;
using System.Net;
using System.Security.Cryptography.Xml;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Tsp;
using iTextSharp.text.pdf;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// The shown methods use only the two hash objects as instance state; static members need no
    /// instance.
    /// </summary>
    public class Cryptography
    {
        /// <summary>
        /// Attribute type under which the TSA token is stored as an unsigned attribute of each CMS
        /// signer in _HelperSignAndStampMessage.
        /// </summary>
        public static string ID_TIME_STAMP_TOKEN = "1.2.840.113549.1.9.16.2.14";
        //přehled standardnícb úložišť certifikátů
        public static object[,] CommonStoreLists = {
            { StoreLocation.LocalMachine, StoreName.My },
            { StoreLocation.LocalMachine, StoreName.AddressBook },
            { StoreLocation.LocalMachine, StoreName.TrustedPeople },
            { StoreLocation.CurrentUser, StoreName.My },
            { StoreLocation.CurrentUser, StoreName.AddressBook },
            { StoreLocation.CurrentUser, StoreName.TrustedPeople }              
        };
        
        /// <summary>
        /// Shared by ComputeMD5ForFile and ComputeMD5ForString. HashAlgorithm objects hold state
        /// during ComputeHash, so one Cryptography instance should not hash on several threads at
        /// once.
        /// </summary>
        private MD5 md5 = MD5.Create();
        /// <summary>
        /// Shared the same way by ComputeSHA1ForFile and ComputeSHA1ForString.
        /// </summary>
        private SHA1 sha1 = new SHA1CryptoServiceProvider();
        private string file = string.Empty;

        /// <summary>
        /// Metoda slouzi k nacteni certifikatu podle prislusneho uzivatele
        /// </summary>
        /// <param name="retezec">maska certifikatu, obvykle podle jmena (common name), pokud neni nalezen zkousi se i fingerprint</param>
        /// <param name="vyzadovatPrivatni">Pokud je true, hodí CryptographicException pokud nenajde certifikát s privátním klíčem.</param>
        /// <param name="findByThumbprintOnly">Pokud je true, vyhledávání se provádí pouze podle X509FindType.FindByThumbprint. Jinak se hledá podoba FindBySubjectName </param>
        /// <returns>Nalezeny certifikat X509Certificate2</returns>
        public static X509Certificate2 NactiCertifikat(string retezec, bool vyzadovatPrivatni = false, bool findByThumbprintOnly = false)
        {
            X509Certificate2 certs = null;
            X509FindType xFindType;
            X509Certificate2Collection certificates = null;

            // certificates used for searching which cert´s exist for current user
            X509Certificate2Collection userCertificates = new X509Certificate2Collection();

            // Stores are searched in CommonStoreLists order, LocalMachine before CurrentUser. The
            // loop stops at the first store that yields a currently valid match, so a LocalMachine
            // copy wins over a CurrentUser one.
            for (int i = 0; i < CommonStoreLists.GetLength(0); i++)
            {
                StoreLocation sl = (StoreLocation)CommonStoreLists[i, 0];
                StoreName sn = (StoreName)CommonStoreLists[i, 1];

                X509Store store = new X509Store(sn, sl);
                store.Open(OpenFlags.ReadOnly);
                
                // Unless only thumbprints are wanted, the mask is first matched against subject
                // names, where FindBySubjectName accepts a substring. validOnly is false, so no
                // chain check happens here.
                if (!findByThumbprintOnly)
                {
                    xFindType = X509FindType.FindBySubjectName;
                    certificates = store.Certificates.Find(xFindType, retezec, false);
                }

                // Falls back to a thumbprint search when the subject search found nothing or was
                // skipped; the mask must then be the thumbprint hex string.
                if (certificates == null || certificates.Count < 1)
                {
                    xFindType = X509FindType.FindByThumbprint;
                    certificates = store.Certificates.Find(xFindType, retezec, false);
                }

                if (certificates != null && certificates.Count > 0)
                {
                    foreach (X509Certificate2 x in certificates)
                    {
                        // Validity is judged on dates only, with both bounds inclusive, against
                        // Enviroment.ServerInfo.Now rather than the local clock. A certificate
                        // whose NotAfter falls on today's date still passes, and the first valid
                        // certificate in the collection is taken.
                        DateTime now = Enviroment.ServerInfo.Now.Date;
                        if (now >= x.NotBefore.Date && now <= x.NotAfter.Date)
                        {
                            certs = x;
                            break;
                        }
                    }
                }
                // The store is closed before the early exit, so every opened store is closed on
                // the success path.
                store.Close();

                if (certs != null) break;
            }

            // No valid match in any of the six stores ends in a plain Exception, not a
            // CryptographicException, so a handler for the latter alone will not catch it.
            if (certs == null)
            {
                throw new Exception(string.Format("Nebyl nalezen žádný platný certifikát odpovídající dané masce '{0}'.", retezec));
            }

            // The private-key requirement is checked only after a certificate is chosen. A valid
            // certificate without a key is not skipped in favour of a later one; the call throws
            // instead.
            if (vyzadovatPrivatni && !certs.HasPrivateKey)
            {
                throw new CryptographicException("Vyhledaný certifikát neobsahuje privátní klíč.");
            }

            return certs;
        }


        /// <summary>
        /// Metoda slouzi k "zpristupneni" privatniho klice, pokud "nevyleze", bude vyhozena Exception.
        /// </summary>
        /// <param name="_cert">certifikat</param>
        /// <param name="_privateKeyMissingMsg">popis: 'Certifikát neobsahuje privátní klíč!'</param>
        public static void UsePrivateKey(X509Certificate2 _cert, string _privateKeyMissingMsg = "Certifikát neobsahuje privátní klíč!")
        {
            // A missing private key ends in OnlyMessageBoxException carrying the caller's message.
            if (!_cert.HasPrivateKey)
            {
                string msg = _privateKeyMissingMsg;
                throw new OnlyMessageBoxException(msg);
            }

            // Round-trips a fixed sample string: encrypt with the public key, then decrypt with
            // the private key, using PKCS#1 v1.5 padding because fOAEP is false. Touching the
            // private key makes the provider open it, so an inaccessible key surfaces here as an
            // exception. A non-CSP RSA key fails the casts with InvalidCastException.
            string t = "bílá ťapka";
            RSACryptoServiceProvider publicKey = (RSACryptoServiceProvider)_cert.PublicKey.Key;
            RSACryptoServiceProvider privateKey = (RSACryptoServiceProvider)_cert.PrivateKey;
            byte[] RSAsifrovanyText = publicKey.Encrypt(System.Text.Encoding.UTF8.GetBytes(t), false);
            if (RSAsifrovanyText != null)
            {
                byte[] RSAdesifrovanyText = privateKey.Decrypt(RSAsifrovanyText, false);
            }

        }


        /// <summary>
        /// Kontrola certifiktátu pro podpis rozhraní
        /// </summary>
        /// <param name="certForSignature">certifikát pro podpis</param>
        /// <param name="tryToUsePrivateKey">true=pokusit se "zpřístupnit" privátní klíč; false=nepokoušet se "zpřístupnit" privátní klíč</param>
        public static void CheckSigningCertificate(X509Certificate2 certForSignature, bool tryToUsePrivateKey)
        {
            // A null certificate and a certificate without a private key are both reported through
            // OnlyMessageBoxException, the second naming the subject.
            if (certForSignature == null)
            {
                throw new OnlyMessageBoxException("Není předán digitální certifikát uživatele pro podpis rozhraní.");
            }
            if (certForSignature != null && !certForSignature.HasPrivateKey)
            {
                throw new OnlyMessageBoxException(string.Format("Zadaný certifikát '{0}' neobsahuje privátní klíč.", certForSignature.SubjectName.Name));
            }

            // The deeper check through UsePrivateKey runs only on request, because opening the key
            // may involve the provider or token.
            if (tryToUsePrivateKey)
            {
                X509Certificate2 Certifikat = certForSignature;
                UsePrivateKey(Certifikat, "Certifikát neobsahuje privátní klíč!");
            }
        }

        /// <summary>
        /// ComputeMD5ForFile yields lowercase hex, so the ignore-case comparison also accepts
        /// uppercase expected values. A missing file gives null, which matches only a null
        /// MD5String.
        /// </summary>
        public bool VerifyMD5ForFile(string MD5String, string PathToFile)
        {
            bool ret = false;
            //Hash the file.
            string currentMD5 = ComputeMD5ForFile(PathToFile);
            StringComparer comp = StringComparer.OrdinalIgnoreCase;
            if (0 == comp.Compare(currentMD5, MD5String))
            {
                ret = true;
            }
            return ret;
        }

        #region Podepsani XML Dokumentu
        /// <summary>
        /// Signs the whole document in place with the RSA key from the named CSP container and
        /// appends the Signature as the last child of the root element.
        /// </summary>
        public void SignXmlDocumentWithRSA(ref XmlDocument XmlFileToSign)
        {
            //This method uses Random RSA key
            signXmlDocumentWithRSA(ref XmlFileToSign);
        }

        public void SignXmlDocumentWithRSA(string FileToSign)
        {
            //This method uses Random RSA key
            XmlDocument Document = new XmlDocument();
            // PreserveWhitespace must be set before Load. Whitespace nodes take part in
            // canonicalization, so dropping them would change the digest relative to the file's
            // content.
            Document.PreserveWhitespace = true;
            Document.Load(FileToSign);
            signXmlDocumentWithRSA(ref Document);
        }


        /// <summary>
        /// Enveloped signature over the entire document with the certificate's private key. No
        /// KeyInfo is written, so a verifier has to be given the key explicitly.
        /// </summary>
        public void SignXmlDocumentWithCertificate(ref XmlDocument document, X509Certificate2 certificate)
        {
            RSACryptoServiceProvider key = (RSACryptoServiceProvider)certificate.PrivateKey;
            
            //vytvorim podpis
            signXmlFile(ref document, key);
        }


        /// <summary>
        /// tato metoda vkládá podpisový element spolu s podepisovaným obsahem
        /// </summary>
        /// <param name="document"></param>
        /// <param name="certificate"></param>
        public void SignXmlDocumentWithCertificateIncluding(XmlDocument document, X509Certificate2 certificate)
        {
            // Same enveloped, whole-document signature as SignXmlDocumentWithCertificate, but
            // KeyInfo carries the certificate, so CheckSignature() without a key can find the
            // public key.
            RSACryptoServiceProvider key = (RSACryptoServiceProvider)certificate.PrivateKey;
            SignedXml Sxml = new SignedXml(document);
            Sxml.SigningKey = key;

            Reference Ref = new Reference();
            // An empty Uri references the whole containing document. The enveloped transform
            // removes the Signature element from the digest input, which is why appending it to
            // the same document afterwards keeps the digest valid.
            Ref.Uri = string.Empty;
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            Ref.AddTransform(env);
            Sxml.AddReference(Ref);
            KeyInfo KInfo = new KeyInfo();
            KInfo.AddClause(new KeyInfoX509Data(certificate));
            Sxml.KeyInfo = KInfo;

            // The signature must be computed before GetXml, which serialises SignedInfo,
            // SignatureValue and KeyInfo.
            Sxml.ComputeSignature();

            //generate the xml as a string
            XmlElement XmlDigitalSignature = Sxml.GetXml();

            //append the element to the XML document.
            document.DocumentElement.AppendChild(document.ImportNode(XmlDigitalSignature, true));
        }

        /// <summary>
        /// Fixes the signature method to RSA-SHA1 and forwards everything to the private
        /// signXmlFile. The digest is computed over elementKVypoctuPodpisu, while the Signature
        /// element is placed in document under the node selected by xPath.
        /// </summary>
        public void SignXmlDocumentWithCertificate(ref XmlDocument document, X509Certificate2 certificate, XmlDocument elementKVypoctuPodpisu, string xPath, XmlNamespaceManager xmlNSManager, string canonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315", string signedInfoReferenceURI = "", bool appendKeyInformation = true)
        {
            string signatureAlgorithm = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
            signXmlFile(ref document, certificate, elementKVypoctuPodpisu, xPath, xmlNSManager, canonicalizationMethod, signedInfoReferenceURI, signatureAlgorithm, appendKeyInformation);
        }

        /// <summary>
        /// Zjistí, zda XML element je podepsán pomocí zadaného certifikátu.
        /// </summary>
        /// <param name="document">celý objekt XML dokumentu</param>
        /// <param name="certificate">Certifikát, vůči kterému kontrolujeme platnost podpisů</param>
        /// <param name="xPath"></param>
        /// <param name="xmlNSManager"></param>
        public bool IsDocumentSignedWithCertificate(XmlDocument document, X509Certificate2 certificate, string xPath, XmlNamespaceManager xmlNSManager)
        {
            bool ret = false;

            // xPath selects the element whose children are the Signature elements; when nothing
            // matches, the answer is false rather than an error.
            XmlNode signaturesXML = document.DocumentElement.SelectSingleNode(xPath, xmlNSManager);
            if (signaturesXML == null)
                return ret;
            
            // This holds the certificate's subject distinguished name, which is compared verbatim
            // with the X509SubjectName text of each signature.
            string fingerprintKontrolovany = certificate.SubjectName.Name;
                       
            // chceme zjistit, zda podepisovaný element je již podepisován a to naším certifikátem
            foreach (XmlNode sigNode in signaturesXML.ChildNodes)
            {
                // The lookup is positional. Child 2 of Signature is KeyInfo, after SignedInfo and
                // SignatureValue; child 1 of KeyInfo is X509Data, after RSAKeyValue; child 1 of
                // X509Data is X509SubjectName, after X509IssuerSerial. This is the layout
                // GetSignatureXmlElement writes with appendKeyInformation, and whitespace nodes or
                // another layout shift the indices.
                try
                {
                    // struktura je <ds:Signature><ds:KeyInfo><ds:X509Data><ds:SubjectName> = název(y) certifikátů
                    XmlNode subjectXML = sigNode.ChildNodes[2].ChildNodes[1].ChildNodes[1];

                    if (subjectXML.InnerText == fingerprintKontrolovany)
                    {
                        ret = true;
                        break;
                    }
                }
                catch
                {
                    // Any navigation failure, such as an index out of range or a null child,
                    // becomes one generic Exception. A single malformed signature therefore aborts
                    // the whole check even if a later sibling would match.
                    throw new Exception("Při pokusu najít název certifikátu v XML podpisu došlo k chybě, nepodařilo se najít očekávaný XmlNod v rámci elementu podpisu - podpis nemá očekávaný formát?");
                }
            }

            return ret;
        }


        private void signXmlDocumentWithRSA(ref XmlDocument XmlFileToSign)
        {
            CspParameters cspParams = new CspParameters();
            // A named container makes the CSP create the key pair on first use and load the same
            // pair on later constructions with that name, so repeated calls sign with one key.
            cspParams.KeyContainerName = "XML_DSIG_RSA_KEY";
            RSACryptoServiceProvider key = new RSACryptoServiceProvider(cspParams);
            //Sign the Xml document
            signXmlFile(ref XmlFileToSign, key);
        }

        private void signXmlFile(ref XmlDocument document, RSA key)
        {
            // Whole-document enveloped signature with no KeyInfo; the caller's document is
            // modified by the append.
            SignedXml Sxml = new SignedXml(document);
            Sxml.SigningKey = key;
            Reference Ref = new Reference();
            Ref.Uri = string.Empty;
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            Ref.AddTransform(env);
            Sxml.AddReference(Ref);
            Sxml.ComputeSignature();
            // generate the xml
            XmlElement XmlDigitalSignature = Sxml.GetXml();
            document.DocumentElement.AppendChild(XmlDigitalSignature);
        }
        
        /// <summary>
        /// Metoda digitalne podepise Xml element predany jako parametr
        /// Vyuzivane XmlSignature je
        ///     - Canonicalization method=REC-xml-c14n-20010315
        ///     - Transforms-Tranform=XmlDsigEnvelopedSignatureTransform environments
        /// </summary>
        /// <param name="celyDocument">Element, ktery je predmetem zmeny</param>
        /// <param name="certifikat">X509Certificate, ktery je pouzity pro podpis dokumentu</param>
        /// <param name="elementKVypoctuPodpisu">Element, nad kterym se teprve vlastni hash pocita (obvykle self.SaveXml())</param>
        /// <param name="xPath">Xpath do nadřazeného elementu, kam se má vložit výsledný element s Signaturou. </param>
        /// <param name="xmlNSManager">NameSpaceManager pro daný document. Je nutný pro XPath</param>
        private void signXmlFile(ref XmlDocument celyDocument, X509Certificate2 certifikat, XmlDocument elementKVypoctuPodpisu, string xPath, XmlNamespaceManager xmlNSManager, string canonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315", string signedInfoReferenceURI = "", string signatureAlgorithm = "http://www.w3.org/2000/09/xmldsig#rsa-sha1", bool appendKeyInformation = true)
        {
            XmlElement signatureElementPodpisu;
            XmlNode signatureElementRodice, signatureElementRodiceKopie;
           
            string signatureMethodAlgorithm = signatureAlgorithm;

            // The signature is computed over elementKVypoctuPodpisu, a separate document. With the
            // default empty reference URI, the digest covers that document and not celyDocument.
            signatureElementPodpisu = GetSignatureXmlElement(
                elementKVypoctuPodpisu,
                certifikat,
                appendKeyInformation,
                canonicalizationMethod, 
                signedInfoReferenceURI,
                signatureMethodAlgorithm
                );

            // importovat podpis do originalniho dokumentu na xPath
            signatureElementRodice = celyDocument.DocumentElement.SelectSingleNode(xPath, xmlNSManager);

            // The Signature element belongs to another document, so it has to be imported before
            // celyDocument can accept it.
            signatureElementRodiceKopie = celyDocument.ImportNode(signatureElementPodpisu, true);

            // If xPath matches nothing, SelectSingleNode returns null and this AppendChild fails
            // with NullReferenceException.
            signatureElementRodice.AppendChild(signatureElementRodiceKopie);
        }

        #region SignXmlWithCert - prihladnejsia verzia
        /// <summary>
        /// Builds and returns a Signature element without inserting it anywhere; callers must
        /// import and place it themselves. The private key must be an RSACryptoServiceProvider for
        /// the cast to succeed.
        /// </summary>
        public XmlElement GetSignatureXmlElement(XmlDocument document, X509Certificate2 certificate, bool appendKeyInformation = true, string canonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315", string signedInfoReferenceURI = "", string signatureAlgorithm = "http://www.w3.org/2000/09/xmldsig#rsa-sha1")
        {
            RSACryptoServiceProvider key = (RSACryptoServiceProvider)certificate.PrivateKey;

            SignedXmlCustomIds Sxml = new SignedXmlCustomIds(document);
            Sxml.SigningKey = key;

            // The caller-supplied URI replaces the default signature method, so it must name an
            // algorithm that SignedXml knows for an RSA key.
            Sxml.SignedInfo.SignatureMethod = signatureAlgorithm;

            Reference Ref = new Reference();
            Ref.Uri = signedInfoReferenceURI;
            // Inclusive C14N without comments is the SignedXml default, so that URI adds no
            // transform and leaves SignedInfo unchanged. The three other accepted URIs add the
            // matching transform to the reference and set the same URI on SignedInfo. Any other
            // URI throws before anything is signed.
            if (canonicalizationMethod != "http://www.w3.org/TR/2001/REC-xml-c14n-20010315")
            {
                switch (canonicalizationMethod)
                {
                    case "http://www.w3.org/2001/10/xml-exc-c14n#WithComments":
                        Transform transformC1X = new XmlDsigExcC14NWithCommentsTransform();
                        Ref.AddTransform(transformC1X);
                        break;
                    case "http://www.w3.org/2001/10/xml-exc-c14n#":
                        Transform transformC15X = new XmlDsigExcC14NTransform();
                        Ref.AddTransform(transformC15X);
                        break;
                    case "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments":
                        Transform transformC1 = new XmlDsigC14NWithCommentsTransform();
                        Ref.AddTransform(transformC1);
                        break;
                    default:
                        throw new Exception("Kanonikalizační metoda '" + canonicalizationMethod + "' není podporovaná");
                }

                Sxml.SignedInfo.CanonicalizationMethod = canonicalizationMethod;
            }

            // Added after any canonicalization transform, so it is second in the reference's
            // transform chain. It removes the Signature element from the digest input.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            Ref.AddTransform(env);
            Sxml.AddReference(Ref);
            
            if (appendKeyInformation)
            {
                KeyInfo KInfo = new KeyInfo();
                // KeyInfo gets RSAKeyValue first and then X509Data with issuer/serial, subject
                // name and the certificate. IsDocumentSignedWithCertificate relies on this order.
                KInfo.AddClause(new RSAKeyValue(key));
                KeyInfoX509Data certificateKeyInfo = new KeyInfoX509Data(certificate);
                // X509IssuerSerial only carries the issuer name and the hex serial string into
                // AddIssuerSerial.
                X509IssuerSerial certificateIssuerSerial = new X509IssuerSerial();
                certificateIssuerSerial.SerialNumber = certificate.SerialNumber;
                certificateIssuerSerial.IssuerName = certificate.IssuerName.Name;
                certificateKeyInfo.AddIssuerSerial(certificateIssuerSerial.IssuerName, certificateIssuerSerial.SerialNumber);
                certificateKeyInfo.AddSubjectName(certificate.SubjectName.Name);
                KInfo.AddClause(certificateKeyInfo);
                Sxml.KeyInfo = KInfo;
            }

            Sxml.ComputeSignature();

            // vygenerovat xml
            XmlElement XmlDigitalSignature = Sxml.GetXml();
            return XmlDigitalSignature;
        }
        #endregion
        #region SignXmlWithRSA - prihladnejsia verzia
        /// <summary>
        /// Same as the certificate overload but with plain SignedXml, the default canonicalization
        /// and signature method, a whole-document reference and, optionally, only the RSAKeyValue.
        /// </summary>
        public XmlElement GetSignatureXmlElement(XmlDocument document, RSA key, bool appendKeyInformation = true)
        {
            SignedXml Sxml = new SignedXml(document);
            Sxml.SigningKey = key;

            Reference Ref = new Reference();
            Ref.Uri = string.Empty;
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            Ref.AddTransform(env);
            Sxml.AddReference(Ref);


            if (appendKeyInformation)
            {
                KeyInfo KInfo = new KeyInfo();
                KInfo.AddClause(new RSAKeyValue(key));
                Sxml.KeyInfo = KInfo;
            }
            Sxml.ComputeSignature();

            // vygenerovat xml
            XmlElement XmlDigitalSignature = Sxml.GetXml();
            return XmlDigitalSignature;
        }
        #endregion

        #region HelperSignAndStampMessage();
        /// <summary>
        /// Complete signature and timestamp operation - two steps in one!
        /// </summary>
        /// <param name="dataToSign">data, which will be signed and timestamped</param>
        /// <param name="certificate">certificate for sign the message</param>
        /// <param name="detached">In exception PDF signing always FALSE</param>
        /// <returns>Signature and its TimeStampToken are in CMS file.</returns>
        private static byte[] _HelperSignAndStampMessage(byte[] dataToSign, X509Certificate2 certificate, bool detached, ref DateTime StampedAt, ref DateTime Received)
        {
            // ContentInfo wraps the bytes with the default data content type; with detached false
            // the bytes are embedded in the CMS.
            ContentInfo contentInfo = new ContentInfo(dataToSign);
            SignedCms signedCms = new SignedCms(contentInfo, detached);
            CmsSigner cmsSigner = new CmsSigner(certificate);
            // EndCertOnly puts only the signer's certificate, not its chain, into the CMS.
            cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
            // silent false allows the key provider to show UI such as a PIN prompt.
            signedCms.ComputeSignature(cmsSigner, false);
            byte[] cmsData = signedCms.Encode();

            // first part done, CmsData now includes signature
            // Second part - time stamping

            // Gets Signatures from CMS.
            CmsSignedData cms = new CmsSignedData(cmsData);

            // The .NET-encoded CMS is reparsed with BouncyCastle because unsigned attributes are
            // replaced through its API. signerStore collects the stamped signers that later
            // replace the originals.
            var signerStore = new List<SignerInformation>();
            foreach (SignerInformation signerInformation in cms.GetSignerInfos().GetSigners())
            {
                // The time-stamp imprint is the SHA-1 of the signer's signature value, not of the
                // data, so the token shows when this signature existed.
                byte[] signature = signerInformation.GetSignature();
                SHA1 shA1 = new SHA1CryptoServiceProvider();
                byte[] hash = shA1.ComputeHash(signature);
                TimeStampRequestGenerator tsqGenerator = new TimeStampRequestGenerator();
                // Asks the TSA to include its certificate in the token.
                tsqGenerator.SetCertReq(true);
                tsqGenerator.SetReqPolicy("1.3.6.1.4.1.601.10.3.1");
                // The nonce comes from the current ticks; Validate later requires the response to
                // echo it together with the imprint.
                BigInteger nonce = BigInteger.ValueOf(DateTime.Now.Ticks);
                TimeStampRequest request = tsqGenerator.Generate(Org.BouncyCastle.Asn1.X509.X509ObjectIdentifiers.IdSha1.Id, hash, nonce);
                // convert timestamp request to array of bytes
                byte[] reqData = request.GetEncoded();
                // create new http request to TimeStamp authority and fill it with timestamp request
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(StaticHelpers.TimeStampUrl);
                // method 
                webReq.Method = "POST";
                // add content type header
                webReq.ContentType = "application/timestamp-query";
                // add basic authentication header
                webReq.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(StaticHelpers.User + ":" + StaticHelpers.Password)));
                // set content lenght
                webReq.ContentLength = reqData.Length;
                // open request stream
                using (Stream reqStream = webReq.GetRequestStream())
                {
                    // and write timestamp requet to it
                    reqStream.Write(reqData, 0, reqData.Length);
                    reqStream.Close();
                }
                // get http responce from TSA
                HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse();
                // GetResponse throws WebException on HTTP error statuses, so a failing TSA aborts
                // the whole method.
                if (webRes != null)
                {
                    // The response stream is parsed into a BouncyCastle TimeStampResponse.
                    // Received is then set to the local time right after the response was read.
                    // Validate throws when the response does not match the request or reports
                    // failure.
                    TimeStampResponse tsRes = null;
                    // open stream
                    using (Stream resStream = new BufferedStream(webRes.GetResponseStream()))
                    {
                        // read stream in bouncycastle TimeStampResponse
                        tsRes = new TimeStampResponse(resStream);
                        resStream.Close();
                    }

                    // distptache or sersver time
                    Received = DateTime.Now;

                    // validate TimeStampResponese arainst TimeStampRequest
                    if (tsRes != null) { tsRes.Validate(request); }
                    // get timestamp
                    Org.BouncyCastle.Tsp.TimeStampToken tsToken = tsRes.TimeStampToken;
                    // prepare Attributes Hashtable
                    var unsignedAttributes = new Dictionary<DerObjectIdentifier, object>();
                    // Save timestamp token into Attributes Hashtable
                    Asn1InputStream asn1InputStreamT = new Asn1InputStream(tsToken.GetEncoded());
                    // The encoded token is parsed back into an ASN.1 object and wrapped in a
                    // one-element SET, the form a CMS attribute value takes.
                    Asn1Object asn1ObjectT = asn1InputStreamT.ReadObject();
                    DerSet derSetT = new DerSet(asn1ObjectT);
                    //DateTime
                    StampedAt = tsToken.TimeStampInfo.GenTime;
                    //set parameters for attribut
                    Org.BouncyCastle.Asn1.Cms.Attribute attribute = new Org.BouncyCastle.Asn1.Cms.Attribute(new DerObjectIdentifier(ID_TIME_STAMP_TOKEN), derSetT);
                    // The AttributeTable is built from this one-entry map, so the time-stamp
                    // becomes the only unsigned attribute of the new signer and replaces any
                    // existing ones. StampedAt has just been set to the TSA's GenTime.
                    unsignedAttributes.Add(new DerObjectIdentifier(ID_TIME_STAMP_TOKEN), attribute);
                    // Create new AttributeTable from Hashtable with timestamp token
                    Org.BouncyCastle.Asn1.Cms.AttributeTable signedAttributesT = new Org.BouncyCastle.Asn1.Cms.AttributeTable(unsignedAttributes);
                    // Create new signer from old one, within new SignedAttributes - with TimeStamp
                    signerStore.Add(SignerInformation.ReplaceUnsignedAttributes(signerInformation, signedAttributesT));
                }
            } // end of foreach cycle
            // replace signers structures (with new signers in signerStore)
            Org.BouncyCastle.Cms.SignerInformationStore newSignerStore = new Org.BouncyCastle.Cms.SignerInformationStore(signerStore);
            // In CMS is new signerStore
            CmsSignedData cmsSignedDataNew = Org.BouncyCastle.Cms.CmsSignedData.ReplaceSigners(cms, newSignerStore);

            // DER encoding of the CMS with its original content and certificates but the stamped
            // signers.
            return cmsSignedDataNew.GetEncoded();
        }
        #endregion

        #region PdfHelperSignHashed();
        /// <summary>
        /// Signing PDF document as PKCS7 with TSA timestamp
        /// </summary>
        /// <param name="bytesIn"></param>
        /// <param name="timestamp"></param>
        /// <param name="reason"></param>
        /// <param name="location"></param>
        /// <param name="chain"></param>
        /// <param name="certificate"></param>
        /// <param name="detached">In exception PDF signing always FALSE</param>
        /// <returns></returns>
        private static byte[] _pdfHelperSignHashed(byte[] bytesIn, bool timestamp, string reason, string location, Org.BouncyCastle.X509.X509Certificate[] chain, X509Certificate2 certificate, bool detached, ref DateTime StampedAt, ref DateTime Received)
        {
            // Both branches produce a PDF with one visible adbe.pkcs7.sha1 signature on the last
            // page. Only the first contacts the TSA and fills StampedAt and Received.
            byte[] ret = null;

            // I/O memory stream
            if (timestamp)
            {
                using (MemoryStream outputStreamT = new MemoryStream())
                {
                    // 1/2 !!timestamping!! (of just signed data hash - NOT the original data) of the PKCS7 signed data
                    PdfReader pdfReaderT = new PdfReader(bytesIn);
                    // '4' is the PDF header version character given to iText; the signed PDF is
                    // written into the memory stream.
                    PdfStamper pdfStamperT = PdfStamper.CreateSignature(pdfReaderT, outputStreamT, '4');

                    PdfSignatureAppearance pdfSignatureAppearanceT = pdfStamperT.SignatureAppearance;
                    // With the adbe.pkcs7.sha1 subfilter, Contents must hold a PKCS#7 whose signed
                    // content is the SHA-1 digest of the byte range, which is what is produced
                    // below.
                    PdfSignature pdfSignatureT = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);

                    pdfSignatureT.Date = new PdfDate(pdfSignatureAppearanceT.SignDate);
                    // The name comes from the CN of chain[0], so chain must be non-empty with the
                    // signer's certificate first.
                    pdfSignatureT.Name = PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN");

                    pdfSignatureT.Reason = reason;
                    pdfSignatureT.Location = location;

                    // Only the chain is handed to iText; the private key stays with the
                    // X509Certificate2, and the signing happens outside iText.
                    pdfSignatureAppearanceT.SetCrypto(null, chain, null, null);
                    pdfSignatureAppearanceT.CryptoDictionary = pdfSignatureT;

                    int pageT = 1;
                    // A one-page document gets the stamp on page 1; otherwise it goes on the last
                    // page, for example page 7 of 7.
                    if (pdfReaderT.NumberOfPages > 1) { pageT = pdfReaderT.NumberOfPages; } //tak se razitko vklada na posledni stranu
                    pdfSignatureAppearanceT.SetVisibleSignature(new iTextSharp.text.Rectangle(50, 50, 150, 100), pageT, null);

                    pdfSignatureAppearanceT.Reason = reason;
                    pdfSignatureAppearanceT.Location = location;

                    // 6000 bytes of raw CMS are reserved. The exclusion is 6000*2+2 = 12002
                    // because Contents is written as hex, two characters per byte, plus the
                    // enclosing angle brackets.
                    int contentEstimatedT = 6000;

                    System.util.INullValueDictionary<PdfName, int> exclusionsT = new System.util.NullValueDictionary<PdfName, int>();
                    exclusionsT[PdfName.Contents] = (contentEstimatedT * 2) + 2;

                    // PreClose writes the file with that placeholder and exposes RangeStream, the
                    // bytes outside it, which are what gets hashed.
                    pdfSignatureAppearanceT.PreClose(exclusionsT);

                    // Cryptfirst Hash
                    SHA1 shA1T = new SHA1CryptoServiceProvider();
                    Stream sT = pdfSignatureAppearanceT.RangeStream;
                    int rT = 0;
                    byte[] dataT = new byte[8192];
                    // The data is hashed in 8192-byte chunks. The zero-length TransformFinalBlock
                    // only finalises, so Hash becomes readable.
                    while ((rT = sT.Read(dataT, 0, 8192)) > 0)
                    {
                        shA1T.TransformBlock(dataT, 0, rT, dataT, 0);
                    }
                    shA1T.TransformFinalBlock(dataT, 0, 0);

                    // Signs and time-stamps the 20-byte digest; the TSA round trip happens here,
                    // while the stamper is still open.
                    byte[] bytesT = _HelperSignAndStampMessage(shA1T.Hash, certificate, detached, ref StampedAt, ref Received);
                    byte[] outC = new byte[contentEstimatedT];

                    PdfDictionary dicT = new PdfDictionary();

                    // The CMS is copied into a zero-filled 6000-byte buffer so the hex string has
                    // exactly the reserved length. A CMS longer than 6000 bytes makes Array.Copy
                    // throw, and the embedded TSA token makes this branch's CMS the larger one.
                    Array.Copy(bytesT, 0, outC, 0, bytesT.Length);
                    dicT.Put(PdfName.Contents, new PdfString(outC).SetHexWriting(true));
                    // Close writes Contents into the reserved slot and completes the PDF in
                    // outputStreamT.
                    pdfSignatureAppearanceT.Close(dicT);

                    //write pdf close with signature and timestamp
                    ret = outputStreamT.ToArray();
                }
            } // 2/2 of pkcs7
            else
            {
                // Same layout as the time-stamped branch, with a different rectangle. Here the CMS
                // is built directly with SignedCms, no TSA is contacted, and StampedAt and
                // Received stay as passed in.
                using (MemoryStream outputStream = new MemoryStream())
                {
                    int contentEstimated = 6000;

                    PdfReader pdfReader = new PdfReader(bytesIn);
                    PdfStamper pdfStamper = PdfStamper.CreateSignature(pdfReader, outputStream, '4');

                    PdfSignatureAppearance pdfSignatureAppearance = pdfStamper.SignatureAppearance;
                    PdfSignature pdfSignature = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);

                    pdfSignature.Date = new PdfDate(pdfSignatureAppearance.SignDate);
                    pdfSignature.Name = PdfPkcs7.GetSubjectFields(chain[0]).GetField("CN");

                    pdfSignature.Reason = reason;
                    pdfSignature.Location = location;

                    pdfSignatureAppearance.SetCrypto(null, chain, null, null);
                    pdfSignatureAppearance.CryptoDictionary = pdfSignature;

                    int page = 1;
                    if (pdfReader.NumberOfPages > 1) { page = pdfReader.NumberOfPages; } //tak se razitko vklada na posledni stranu
                    pdfSignatureAppearance.SetVisibleSignature(new iTextSharp.text.Rectangle(100, 100, 200, 150), page, null);

                    pdfSignatureAppearance.Reason = reason;
                    pdfSignatureAppearance.Location = location;

                    System.util.INullValueDictionary<PdfName, int> exclusions = new System.util.NullValueDictionary<PdfName, int>();
                    exclusions[PdfName.Contents] = (contentEstimated * 2) + 2;

                    pdfSignatureAppearance.PreClose(exclusions);

                    // Cryptfirst Hash
                    SHA1 shA1 = new SHA1CryptoServiceProvider();
                    Stream s = pdfSignatureAppearance.RangeStream;
                    int r = 0;
                    byte[] data = new byte[8192];
                    while ((r = s.Read(data, 0, 8192)) > 0)
                    {
                        shA1.TransformBlock(data, 0, r, data, 0);
                    }
                    shA1.TransformFinalBlock(data, 0, 0);

                    // The signed content is the digest itself, embedded, which matches
                    // adbe.pkcs7.sha1.
                    ContentInfo contentInfo = new ContentInfo(shA1.Hash);
                    SignedCms signedCms = new SignedCms(contentInfo, false);
                    CmsSigner cmsSigner = new CmsSigner(certificate);
                    cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
                    signedCms.ComputeSignature(cmsSigner, false);
                    byte[] cmsData = signedCms.Encode();

                    byte[] outC = new byte[contentEstimated];
                    PdfDictionary dic = new PdfDictionary();
                    // Zero-padding to the reserved 6000 bytes applies here too; a larger CMS
                    // throws.
                    Array.Copy(cmsData, 0, outC, 0, cmsData.Length);
                    dic.Put(PdfName.Contents, new PdfString(outC).SetHexWriting(true));
                    pdfSignatureAppearance.Close(dic);

                    //write pdf close with signature
                    ret = outputStream.ToArray();
                }
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Convert Stream to array of bytes
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] StreamToByteArray(Stream s)
        {
            // Requires a stream that supports Length. It reads from the current position with a
            // single Read into an array sized to the whole Length.
            byte[] v = new byte[s.Length];
            s.Read(v, 0, v.Length);
            return v;
        }

        public bool VerifySignedXmlWithRSA(XmlDocument xmlDocument, string sigElementName = "Signature", RSACryptoServiceProvider key = null)
        {
            return verifyXmlFile(xmlDocument, sigElementName, key);
        }

        public bool VerifySignedXmlWithRSA(string pathXmlDocument, string sigElementName = "Signature", RSACryptoServiceProvider key = null)
        {
            XmlDocument Document = new XmlDocument();
            // PreserveWhitespace has to be set before loading, as when signing, or the recomputed
            // digest will not match.
            Document.PreserveWhitespace = true;
            Document.Load(pathXmlDocument);
            return VerifySignedXmlWithRSA(Document, sigElementName, key);
        }

        /// <summary>
        /// Zkontroluje pravosti XML file - overeni tzv. signing "Algoritmu"
        /// </summary>
        /// <param name="document">'spravny' xml dokument</param>
        /// <param name="sigElementName">XML tag, ve kterem se uklada podpis</param>
        /// <param name="key">Identifikacni klic</param>
        private bool verifyXmlFile(XmlDocument document, string sigElementName = "Signature", RSACryptoServiceProvider key = null)
        {
            // Without a key, CheckSignature takes the public key from the signature's KeyInfo. A
            // document signed without key information can therefore be verified only by passing
            // key.
            bool verificationResult = true;
            SignedXmlCustomIds signedXml = new SignedXmlCustomIds(document);
            //Find the "Signature" node and creat a new XmlNodeList object.
            XmlNodeList nodeList = document.GetElementsByTagName(sigElementName);

            // GetElementsByTagName matches the qualified name, so a prefixed element such as
            // ds:Signature is found only if sigElementName includes the prefix. Only the first
            // match is verified, and no match returns false.
            if (nodeList.Count == 0)
                // pokud neobsahuje element se jménem očekávaným technickým standardem...
                return false;

            // load signature element from document
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Public key to check signature
            if (key == null)
            {
                // listování signing algoritmu v rámci XML filu
                verificationResult = signedXml.CheckSignature();
            }
            else
            {
                // ověření k přímo předaného key (je možno zadat i certifikátem)
                verificationResult = signedXml.CheckSignature(key);
            }

            return verificationResult;
        }
        #endregion

        /// <summary>
        /// Returns null for a missing path; otherwise 32 lowercase hex characters. The whole file
        /// is read into memory and hashed with the shared MD5.
        /// </summary>
        public string ComputeMD5ForFile(string PathToFile)
        {
            string ret = null;

            if (File.Exists(PathToFile))
            {

                //Create a hash the file.
                using (Stream fileStreamTmp = new FileStream(PathToFile, FileMode.Open))
                {
                    byte[] fileBytesTmp = new byte[fileStreamTmp.Length];
                    // The length check guards the Int32 cast that Read needs.
                    if (fileStreamTmp.Length < Int32.MaxValue) fileStreamTmp.Read(fileBytesTmp, 0, (Int32)fileStreamTmp.Length);
                    byte[] md5Code = md5.ComputeHash(fileBytesTmp);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < md5Code.Length; i++)
                    {
                        // "x2" gives two lowercase hex digits per byte, so 16 bytes become 32
                        // characters.
                        sb.Append(md5Code[i].ToString("x2"));
                    }
                    ret = sb.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Same procedure as ComputeMD5ForFile with the shared SHA-1; 20 bytes become 40 lowercase
        /// hex characters, or null for a missing path.
        /// </summary>
        public string ComputeSHA1ForFile(string PathToFile)
        {
            string ret = null;

            if (File.Exists(PathToFile))
            {
                //Create a hash the file.
                using (Stream fileStreamTmp = new FileStream(PathToFile, FileMode.Open))
                {
                    byte[] fileBytesTmp = new byte[fileStreamTmp.Length];
                    if (fileStreamTmp.Length < Int32.MaxValue) fileStreamTmp.Read(fileBytesTmp, 0, (Int32)fileStreamTmp.Length);
                    byte[] sha1Code = sha1.ComputeHash(fileBytesTmp);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < sha1Code.Length; i++)
                    {
                        sb.Append(sha1Code[i].ToString("x2"));
                    }
                    ret = sb.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// alokoluje 32 bajtu z passwordu a implicitni genero IV, timto zpusobem se neztrati ani implicitni stim, ktery je v CBC veci
        /// TIP: u CSP lze nastavit mode CBC
        /// </summary>
        /// <param name="toEncrypt">text k zašifrování</param>
        public string EncryptRijndael(string toEncrypt, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] textBytes = Encoding.UTF8.GetBytes(toEncrypt);
            byte[] saltBytes = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            // PasswordDeriveBytes turns the UTF-8 key and the fixed salt into a byte stream.
            // Successive GetBytes calls continue that stream, so the 32 key bytes and the
            // following 16 IV bytes differ, and decryption must request the same sizes in the same
            // order.
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(keyBytes, saltBytes);
            byte[] secretKeyBytes = secretKey.GetBytes(32);
            byte[] iVbytes = secretKey.GetBytes(16);

            // Rijndael.Create keeps a 128-bit block size, and the 32-byte key selects a 256-bit
            // key.
            Rijndael alg = Rijndael.Create();
            alg.Key = secretKeyBytes;
            // ECB encrypts each 16-byte block independently under the key. With PKCS7, a 5-byte
            // input such as "hello" pads to one 16-byte block, which Base64 turns into 24
            // characters. A 16-byte input gains a full padding block and becomes 32 bytes.
            alg.Mode = CipherMode.ECB;

            alg.Padding = PaddingMode.PKCS7;
            alg.IV = iVbytes;
            ICryptoTransform encTransform = alg.CreateEncryptor();
            Byte[] encryptedBytes = encTransform.TransformFinalBlock(textBytes, 0, textBytes.Length);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// alokoluje 32 bajtu z passwordu a implicitni genero IV, timto zpusobem se neztrati ani implicitni stim, ktery je v CBC veci
        /// TIP: u CSP lze nastavit mode CBC
        /// </summary>
        /// <param name="toDecrypt">text k dešifrování (Base64)</param>
        public string DecryptRijndael(string toDecrypt, string key)
        {
            // Repeats EncryptRijndael's derivation, so only the same key string reproduces the
            // key. A wrong key usually fails the PKCS7 padding check with CryptographicException,
            // and invalid Base64 throws FormatException.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] encryptedBytes = Convert.FromBase64String(toDecrypt);
            byte[] saltBytes = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(keyBytes, saltBytes);
            byte[] secretKeyBytes = secretKey.GetBytes(32);
            byte[] iVbytes = secretKey.GetBytes(16);

            Rijndael alg = Rijndael.Create();
            alg.Key = secretKeyBytes;
            alg.Mode = CipherMode.ECB;

            alg.Padding = PaddingMode.PKCS7;
            alg.IV = iVbytes;
            ICryptoTransform decTransform = alg.CreateDecryptor();
            Byte[] clearBytes = decTransform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
            return Encoding.UTF8.GetString(clearBytes);
        }

        /// <summary>
        /// alokoluje 16 bajtu z passwordu a implicitni genero IV, timto zpusobem se neztrati ani implicitni stim, ktery je v CBC veci
        /// TIP: u CSP lze nastavit mode CBC
        /// </summary>
        /// <param name="toEncrypt">text k zašifrování</param>
        public string EncryptTripleDES(string toEncrypt, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] textBytes = Encoding.UTF8.GetBytes(toEncrypt);
            byte[] saltBytes = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(keyBytes, saltBytes);
            // 16 derived bytes give a two-key Triple DES key, where the first 8 bytes also serve
            // as the third subkey; the next 8 bytes are the IV.
            byte[] secretKeyBytes = secretKey.GetBytes(16);
            byte[] iVbytes = secretKey.GetBytes(8);

            TripleDESCryptoServiceProvider alg = new TripleDESCryptoServiceProvider();
            alg.Key = secretKeyBytes;
            // Triple DES blocks are 8 bytes, so "hello" pads to 8 bytes and encodes to 12 Base64
            // characters.
            alg.Mode = CipherMode.ECB;

            alg.Padding = PaddingMode.PKCS7;
            alg.IV = iVbytes;
            ICryptoTransform encTransform = alg.CreateEncryptor();
            Byte[] encryptedBytes = encTransform.TransformFinalBlock(textBytes, 0, textBytes.Length);
            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// alokoluje 16 bajtu z passwordu a implicitni genero IV, timto zpusobem se neztrati ani implicitni stim, ktery je v CBC veci
        /// TIP: u CSP lze nastavit mode CBC
        /// </summary>
        /// <param name="toDecrypt">text k dešifrování (Base64)</param>
        public string DecryptTripleDES(string toDecrypt, string key)
        {
            // Mirrors EncryptTripleDES: the same key string and the same 16-then-8 derivation
            // order are required to decrypt.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] encryptedBytes = Convert.FromBase64String(toDecrypt);
            byte[] saltBytes = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(keyBytes, saltBytes);
            byte[] secretKeyBytes = secretKey.GetBytes(16);
            byte[] iVbytes = secretKey.GetBytes(8);

            TripleDESCryptoServiceProvider alg = new TripleDESCryptoServiceProvider();
            alg.Key = secretKeyBytes;
            alg.Mode = CipherMode.ECB;

            alg.Padding = PaddingMode.PKCS7;
            alg.IV = iVbytes;
            ICryptoTransform decTransform = alg.CreateDecryptor();
            Byte[] clearBytes = decTransform.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
            return Encoding.UTF8.GetString(clearBytes);
        }


        /// <summary>
        /// ComputeMD5ForString yields uppercase hex; the ignore-case comparison lets lowercase
        /// expected values match too.
        /// </summary>
        public bool VerifyMD5ForString(string MD5String, string StringToHash)
        {
            bool ret = false;
            // Hash the string
            string currentMD5 = ComputeMD5ForString(StringToHash);
            StringComparer comp = StringComparer.OrdinalIgnoreCase;
            if (0 == comp.Compare(currentMD5, MD5String))
            {
                ret = true;
            }
            return ret;
        }

        public string ComputeMD5ForString(string StringToHash)
        {
            byte[] md5Code = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(StringToHash));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < md5Code.Length; i++)
            {
                sb.Append(md5Code[i].ToString("x2"));
            }
            // The hex is built lowercase and then upper-cased, unlike ComputeMD5ForFile, whose
            // result is lowercase; compare the two ignoring case.
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Returns Base64, not hex: the 20 SHA-1 bytes encode to 28 characters ending in one '='.
        /// </summary>
        public string ComputeSHA1ForString(string StringToHash)
        {
            byte[] sha1Code = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(StringToHash));
            return System.Convert.ToBase64String(sha1Code);
        }

        /// <summary>
        /// The expected value is compared with ComputeSHA1ForString's Base64 output, ignoring case.
        /// </summary>
        public bool VerifySHA1ForString(string SHA1String, string StringToHash)
        {
            bool ret = false;
            // Hash the string
            string currentSHA1 = ComputeSHA1ForString(StringToHash);
            StringComparer comp = StringComparer.OrdinalIgnoreCase;
            if (0 == comp.Compare(currentSHA1, SHA1String))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Method for getting certificates from StoreName.My, StoreName.AddressBook, StoreName.TrustedPeople of 
        /// StoreLocation.CurrentUser and StoreLocation.LocalMachine
        /// </summary>
        /// <returns>List of SSWX509Certificate</returns>
        public static List<SSWX509Certificate> GetCertificates(StoreLocation[] storeLocations, StoreName[] storeNames)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            List<SSWX509Certificate> certificates = new List<SSWX509Certificate>();
            // Null arguments fall back to all three store names and both locations; an empty array
            // yields an empty list.
            if (storeNames == null) storeNames = new StoreName[] { StoreName.AddressBook, StoreName.My, StoreName.TrustedPeople };
            if (storeLocations == null) storeLocations = new StoreLocation[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine };

            // Store names form the outer loop, so results are grouped by store name, CurrentUser
            // before LocalMachine by default. A certificate present in several stores appears once
            // per store.
            foreach (StoreName sn in storeNames)
            {
                foreach (StoreLocation sl in storeLocations)
                {
                    X509Store store = null;

                    #region Varianta 1
                    store = new X509Store(sn, sl);
                    store.Open(OpenFlags.ReadOnly);
                    foreach (X509Certificate2 certificate in store.Certificates)
                    {
                        SSWX509Certificate cert = new SSWX509Certificate(certificate, sn, sl);
                        // Both dates are set to the same Enviroment.ServerInfo.Now value, read
                        // once per certificate.
                        cert.DatumVlozeni = Enviroment.ServerInfo.Now;
                        cert.DatumAktualizace = cert.DatumVlozeni;
                        certificates.Add(cert);
                    }
                    #endregion
                }
            }

            sw.Stop();
            return certificates;
        }

        /// <summary>
        /// Unlike NactiCertifikat, no validity or private-key filter is applied. Every certificate
        /// in the six common stores contributes its thumbprint, and the HashSet collapses one that
        /// appears in several stores into a single entry.
        /// </summary>
        public static HashSet<string> GetAllUsableCertificatesThumbprints()
        {
            List<string> certificates = new List<string>();
            for (int i = 0; i < CommonStoreLists.GetLength(0); i++)
            {
                StoreLocation sl = (StoreLocation)CommonStoreLists[i, 0];
                StoreName sn = (StoreName)CommonStoreLists[i, 1];

                X509Store store = new X509Store(sn, sl);
                store.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 x in store.Certificates)
                {
                    certificates.Add(x.Thumbprint);
                }
            }

            return new HashSet<string>(certificates);
        }
    }
}
