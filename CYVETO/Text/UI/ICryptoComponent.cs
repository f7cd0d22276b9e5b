/*
 * Defines a contract for operations on byte arrays with X509 certificates, where every member
 * returns a bool and hands back its results through out parameters as byte arrays or a text
 * message. TimeStampData takes a TimeStampMethod value together with policy, server, credential
 * and server-certificate arguments. CertificateSelection is declared here but no member of the
 * interface uses it.
 */
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.Text.UI
{
    public enum TimeStampMethod
    {
        HTTP,
        HTTPS,
        TCP
    }

    public enum CertificateSelection
    {
        ALL,
        VALID
    }

    public interface ICryptoComponent
    {
        bool SignData(byte[] Content, X509Certificate2 Certificate, out byte[] SignedData, bool IncludeEndCertificateOnly);
        bool VerifySignedData(byte[] SignedData, out string Message);
        bool AddSignatureToSignedData(byte[] SignedData, out byte[] ReSignedData, X509Certificate2 Certificate, bool IncludeEndCertificateOnly, out string Message);
        /// <summary>
        /// Overload that takes the signature and the content as two separate arrays instead of one
        /// signed array.
        /// </summary>
        bool VerifySignedData(byte[] Signature, byte[] Content, out string Message);
        bool SignDataDetached(byte[] Content, X509Certificate2 Certificate, out byte[] DetachedSignature, bool IncludeEndCertificateOnly);
        bool GetContentFromSignedData(byte[] SignedData, out byte[] Content);
        bool TimeStampData(byte[] SignedData,
                                out byte[] TimeStampedData,
                                TimeStampMethod TimeStampMethod,
                                string TimeStampPolicy,
                                string TimeStampServer,
                                string TimeStampUser,
                                string TimeStampPassword,
                                X509Certificate2 TimeStampServerCertificate);
    }
}
