using System;
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.MileRio.ISDS
{
    /// <summary>
    /// Serializable, so every backing field is written out. Any property added later must have a
    /// serializable type, or serializing this class fails.
    /// </summary>
    [Serializable]
    public class SSWISDSCertificateForLoginInfo
    {
        /// <summary>
        /// Nazev certifikátu úložištì certifikátù ve Windows, obsahující identifikaèní pøíhlašovací certifikát
        /// </summary>
        public string CertificateThumbPrintInWindowsCertStore { get; set; }

        /// <summary>
        /// Soubor podepisovacího certifikátu pro pøihlášení do datové schránky
        /// </summary>
        public string CertificateFilePath { get; set; }

        /// <summary>
        /// Heslo certifikátu podepisovacího certifikátu
        /// </summary>
        public string CertificatePassword { get; set; }

        /// <summary>
        /// Pokud je true, tak se certifikát použije pouze pro loginu a u ostatních skutkù se již nebude pou¾ívat. 
        /// </summary>
        public bool UseCertificateOnlyForLogin { get; set; }

        /// <summary>
        /// X509 certifikát pro login (pøi getter by mìl být null).
        /// </summary>
        public X509Certificate X509Certificate { get; set; }
    }
}
