/*
 * Wraps an X509Certificate2 with the store name and location it belongs to, plus settable
 * metadata: a source value, insert and update dates, machine and user names, and a DBGuid id. The
 * constructor sets only the certificate and its store, so the other fields keep their defaults
 * until assigned. Two readers walk the wrapped certificate's extensions. One turns the key usage
 * extension into flag names, and the other returns the raw bytes of any extension as hex. Both
 * return null when no certificate is set or the extension is absent.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;

namespace CYVETO.MileRio.Security
{
    [Serializable]
	public class SSWX509Certificate
	{
        public enum SSWX509SourceSaveEnum
        {
            Manual,
            Local,
            Server
        }
        private X509Certificate2 certificate;
        private StoreName storeName;
        private StoreLocation storeLocation;
        private SSWX509SourceSaveEnum sourceSave;
        private DateTime datumVlozeni;
        private DateTime datumAktualizace;
        private string machineName;
        private string userName;
        private DBGuid csvsswCertifikatProjektu_id;
        
        public X509Certificate2 Certificate { 
            get { return certificate; }
            set { certificate = value; }
        }
        public StoreName StoreName
        {
            get { return storeName; }
            set { storeName = value; }
        }
        public StoreLocation StoreLocation
        {
            get { return storeLocation; }
            set { storeLocation = value; }
        }
        public SSWX509SourceSaveEnum SourceSave
        {
            get { return sourceSave; }
            set { sourceSave = value; }
        }
        public DateTime DatumVlozeni
        {
            get { return datumVlozeni; }
            set { datumVlozeni = value; }
        }
        public DateTime DatumAktualizace
        {
            get { return datumAktualizace; }
            set { datumAktualizace = value; }
        }
        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public DBGuid CSVSSWCertifikatProjektu_id
        {
            get { return csvsswCertifikatProjektu_id; }
            set { csvsswCertifikatProjektu_id = value; }
        }

        public SSWX509Certificate(X509Certificate2 certificate, StoreName storeName, StoreLocation storeLocation)
		{
            this.StoreLocation = storeLocation;
            this.StoreName = storeName;
            this.Certificate = certificate;
		}
        public override string ToString()
        {
            // Passing the certificate through a format argument turns a null Certificate into an
            // empty string instead of throwing.
            string retVal = String.Format("{0}", Certificate);
            return retVal;
        }
        public string GetAuthorityKeyIdentifier()
        {
            return GetRawData("2.5.29.35");
        }
        public string GetKeyUsage()
        {
            string retVal = null;
            List<string> keyUsageExtensions = new List<string>();
            if (Certificate != null)
            {
                foreach (X509Extension item in Certificate.Extensions)
                {
                    if (item.Oid.Value == "2.5.29.15")
                    {
                        X509KeyUsageExtension ext = (X509KeyUsageExtension)item;
                        // Enum.GetValues lists the flags by ascending value, and None (0) never
                        // survives the AND. For example, KeyUsages 0xA0 gives "KeyEncipherment |
                        // DigitalSignature".
                        foreach (X509KeyUsageFlags x509ext in Enum.GetValues(typeof(X509KeyUsageFlags)))
                        {
                            int result = ((int)ext.KeyUsages & (int)x509ext);
                            if (result != 0)
                                keyUsageExtensions.Add(x509ext.ToString());
                        }
                        // If the extension is present but sets no flags, the result is an empty
                        // string rather than null.
                        retVal = String.Join(" | ", keyUsageExtensions);
                        break;
                    }
                }
            }
            return retVal;
        }
        private string GetRawData(string oid)
        {
            string retVal = null;
            if (Certificate != null)
            {
                foreach (X509Extension item in Certificate.Extensions)
                {
                    // Only the first extension with a matching OID is read, because the loop
                    // breaks after it.
                    if (item.Oid.Value == oid)
                    {
                        // BitConverter gives uppercase pairs joined by dashes, so the bytes 0x30
                        // 0x16 become "30-16", which is returned as "3016".
                        retVal = BitConverter.ToString(item.RawData).Replace("-", "");
                        break;
                    }
                }
            }
            return retVal;
        }
	}
}
