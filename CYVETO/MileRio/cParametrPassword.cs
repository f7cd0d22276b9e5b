/*
 * Keeps a password parameter's value encrypted in the base cParametr's Hodnota and shows it
 * decrypted through its own Hodnota. Each read or write creates a new Cipher to decrypt or encrypt
 * the text.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable()]
    public class cParametrPassword : cParametr
    {
        public cParametrPassword(DBGuid sId)
            : base(sId)
        {

        }


        /// <summary>
        /// Declared with new, so only access through a cParametrPassword reference decrypts.
        /// Through a cParametr reference, the stored cipher text is returned.
        /// </summary>
        public new DBString Hodnota
        {
            get
            {
                DBString retVal = (DBString)(string)null;
                try
                {
                    // If decryption throws, a stored value under 20 characters is returned as it
                    // is; a longer one leaves the result as the null DBString.
                    retVal = (DBString)this.decrypt(base.Hodnota.ToString());
                }
                catch
                {
                    if (base.Hodnota.Length < 20)
                        retVal = base.Hodnota;
                }
                return retVal;
            }
            set
            {
                // The value's ToString text is encrypted, so the base property only ever receives
                // cipher text through this setter.
                base.Hodnota = (DBString)this.encrypt(value.ToString());
            }
        }

        //private
        private string decrypt(string val)
        {
            CYVETO.MileRio.Security.Cipher a = new CYVETO.MileRio.Security.Cipher();
            return a.Decrypt(val);
        }

        private string encrypt(string val)
        {
            CYVETO.MileRio.Security.Cipher a = new CYVETO.MileRio.Security.Cipher();


            return a.Encrypt(val);
        }
    }
}
