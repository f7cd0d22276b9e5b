/*
 * Holds the settings shared by the derived parameter classes: alias, server, database, user name
 * and a password that is stored only in ciphered form. ID, Description and the cipher mode are
 * virtual, and their base getters throw, so only subclasses can supply them. Password encrypts on
 * set and decrypts on get, using the Cipher with the mode the subclass picks. XML serialization
 * skips Password and writes CryptedPassword instead.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public abstract class CYVETODataProviderActionParamsBase
    {
        [System.Xml.Serialization.XmlIgnore]
        public virtual string ID
        {
            get { throw new NotImplementedException(); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual string Description
        {
            get { throw new NotImplementedException(); }
        }
        
        [System.Xml.Serialization.XmlAttribute]
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }
        string alias = null;

        public string DBServerName
        {
            get { return dbServerName; }
            set { dbServerName = value; }
        }
        string dbServerName = null;

        public string DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }
        string dbName = null;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        string userName = null;
        
        [System.Xml.Serialization.XmlIgnore]
        public string Password
        {
            // Decrypts on every read and returns null when no cipher text is stored. It uses the
            // derived class's deCryptQueryType, so reading it on a type that does not override
            // that throws.
            get 
            {
                string decryptedStr = null;
                if (!string.IsNullOrEmpty(cryptedPassword))
                {
                    CYVETO.MileRio.Security.Cipher dydaCipher = new CYVETO.MileRio.Security.Cipher();
                    decryptedStr = dydaCipher.Decrypt(cryptedPassword, deCryptQueryType);
                }
                return decryptedStr; 
            }
            set
            {
                // A null or empty value is ignored rather than clearing the stored cipher text, so
                // the previous password stays in place.
                if (!string.IsNullOrEmpty(value))
                {
                    CYVETO.MileRio.Security.Cipher dydaCipher = new CYVETO.MileRio.Security.Cipher();
                    cryptedPassword = dydaCipher.Encrypt(value, deCryptQueryType);
                }
            }
        }

        /// <summary>
        /// Derived classes choose the Cipher mode here; Password works only in a subclass that
        /// overrides this.
        /// </summary>
        protected virtual CYVETO.MileRio.Security.Cipher.DeCryptQueryTypeEnum deCryptQueryType
        {
            get { throw new NotImplementedException(); }
        }


        /// <summary>
        /// The persisted form of the password. Setting it directly bypasses encryption, so the
        /// value must already be cipher text made with the same mode.
        /// </summary>
        public string CryptedPassword
        {
            get { return cryptedPassword; }
            set { cryptedPassword = value; }
        }
        string cryptedPassword = null;
    }
}
