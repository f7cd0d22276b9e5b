/*
 * Decides whether a certificate's signature algorithm belongs to an allowed hash family by looking
 * up its upper-cased friendly name in a table keyed by the SignatureAlgorithmX509 member names.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using CYVETO.MileRio.Exceptions;
using System.Security.Cryptography.Xml;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Pomocné metody pro práci s algoritmy pro generování a porovnání otisku zpráv (Alogirhmus pro HASH, který se podepisuje).
    /// </summary>
    public static class SignatureAlgorithmHelpers
    {
        /// <summary>
        /// Keys are enum member names, so the lookup only matches friendly names that equal them
        /// after upper-casing; for example, "sha256RSA" becomes "SHA256RSA" and maps to SHA2.
        /// </summary>
        public static Dictionary<string, SignatureAlgorithmFamily> signatureDigestMapping = new Dictionary<string, SignatureAlgorithmFamily>()
        {
            {SignatureAlgorithmX509.MD2RSA.ToString(), SignatureAlgorithmFamily.MD2},
            {SignatureAlgorithmX509.MD5RSA.ToString(), SignatureAlgorithmFamily.MD5},
            {SignatureAlgorithmX509.RIPEMD128RSA.ToString(), SignatureAlgorithmFamily.RIPEMD},
            {SignatureAlgorithmX509.RIPEMD160RSA.ToString(), SignatureAlgorithmFamily.RIPEMD},
            {SignatureAlgorithmX509.RIPEMD256RSA.ToString(), SignatureAlgorithmFamily.RIPEMD},
            {SignatureAlgorithmX509.SHA1RSA.ToString(), SignatureAlgorithmFamily.SHA1},
            {SignatureAlgorithmX509.SHA224RSA.ToString(), SignatureAlgorithmFamily.SHA2},
            {SignatureAlgorithmX509.SHA256RSA.ToString(), SignatureAlgorithmFamily.SHA2},
            {SignatureAlgorithmX509.SHA384RSA.ToString(), SignatureAlgorithmFamily.SHA2},
            {SignatureAlgorithmX509.SHA512RSA.ToString(), SignatureAlgorithmFamily.SHA2},
        };

        public static bool HasCertificateDigestAlgorithm(X509Certificate2 certifikat, SignatureAlgorithmFamily allowedDigestFamily)
        {
            bool toRet = false;

            // The certificate is read before the ANY check, so it must not be null even when any
            // family is allowed.
            string digestString = certifikat.SignatureAlgorithm.FriendlyName.ToUpperInvariant();

            if (allowedDigestFamily == SignatureAlgorithmFamily.ANY)
                return true;

            // An algorithm missing from the table is rejected for every family except ANY.
            if (!signatureDigestMapping.ContainsKey(digestString))
                toRet = false;
            else
            {
                if (signatureDigestMapping[digestString] == allowedDigestFamily)
                    toRet = true;
            }

            return toRet;
        }
    }
}
