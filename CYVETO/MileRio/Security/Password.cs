/*
 * Holds a password value and derives a hex hash from it through two chained MD5 rounds, each mixed
 * with a constant string. The first digest is folded into 7-bit bytes so that it can be decoded as
 * ASCII text and fed into the second round. The second digest is returned as space-separated hex
 * pairs. Hash returns null for a null or empty value.
 */
using System;
using System.Security.Cryptography;

using CYVETO.MileRio;

namespace CYVETO.MileRio.Security
{
    public class Password
    {

        public Password()
        {
        }

        public Password(string pValue)
        {
            password = pValue;
        }

        public Password(DBString pValue)
        {
            password = pValue;
        }

        private DBString password = null;

        /// <summary>
        /// Writes each byte as two uppercase hex digits plus a space and then drops the trailing
        /// space, e.g. {0x0A, 0xFF} gives "0A FF"; null or empty input throws.
        /// </summary>
        private string byteArrayToHexString(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentException("Cannot convert null or 0 bytes to HexString.");

            var sb = new System.Text.StringBuilder(3 * bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
                sb.AppendFormat("{0:X2} ", bytes[i]);

            // remove the last space
            return sb.ToString(0, sb.Length - 1);
        }
        protected string MD5Hash(string data)
        {
            String hash = null;

            const string sol1 = "<SALT_1_PLACEHOLDER>";
            const string sol2 = "<SALT_2_PLACEHOLDER>";

            // An empty string skips hashing, so the method returns null.
            if (data.Length > 0)
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

                byte[] inputBytes = encoding.GetBytes(data + sol1);
                byte[] encryptedBytes = md5.ComputeHash(inputBytes);
                // Bytes above 127 are first brought into ASCII range, so the ASCII decode below
                // maps each byte to its own character instead of a substitute.
                encryptedBytes = upravOutpuvNa127(encryptedBytes);
                hash = encoding.GetString(encryptedBytes);

                // The second round hashes the original text, the first-round string and the second
                // constant together.
                inputBytes = encoding.GetBytes(data + hash + sol2);
                encryptedBytes = md5.ComputeHash(inputBytes);
                hash = byteArrayToHexString(encryptedBytes);
            }

            return hash;
        }

        /// <summary>
        /// Clears the high bit of each byte, e.g. 200 becomes 72. The returned array is the same
        /// instance as the argument, so the caller's array is changed in place.
        /// </summary>
        private byte[] upravOutpuvNa127(byte[] input)
        {
            byte[] output = input;

            for (int i = 0; i < input.Length; i++)
                if (input[i] > 127) input[i] = (byte)(input[i] - (byte)128);

            return output;
        }
        public DBString Value
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public DBString Hash
        {
            get
            {
                // A null or empty value yields null rather than a hash of nothing.
                if (password.IsNull || password == "")
                    return null;
                else
                    return MD5Hash(password.ToString());
            }
        }
    }
}
