using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Encrypts and decrypts the values the program keeps encrypted (passwords and user names of database
    /// connections and logins, certificate thumbprints, DMS data, files): TripleDES-ECB with an MD5-derived key,
    /// as Enviroment.Encrypt does, one key for each kind of value. The key is the placeholder kind of literal the
    /// code carries (the real keys are not in the code), so only values this program encrypted are decrypted.
    /// </summary>
    public class Cipher
    {
        public enum DeCryptQueryTypeEnum { Default, DMS, UserName, UserNamePassword }

        private const string KEY = "CIPHER_KEY_PLACEHOLDER";

        public string Encrypt(string text)
        {
            return Encrypt(text, DeCryptQueryTypeEnum.Default);
        }

        public string Encrypt(string text, DeCryptQueryTypeEnum queryType)
        {
            if (text == null)
                return null;
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (ICryptoTransform t = algoritmus(queryType).CreateEncryptor())
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
        }

        public string Decrypt(string text)
        {
            return Decrypt(text, DeCryptQueryTypeEnum.Default);
        }

        public string Decrypt(string text, DeCryptQueryTypeEnum queryType)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            byte[] data = Convert.FromBase64String(text);
            using (ICryptoTransform t = algoritmus(queryType).CreateDecryptor())
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>Decrypts the file source into destination (they may be the same file).</summary>
        public void DecryptFile(string source, string destination)
        {
            byte[] data = File.ReadAllBytes(source);
            using (ICryptoTransform t = algoritmus(DeCryptQueryTypeEnum.Default).CreateDecryptor())
                File.WriteAllBytes(destination, t.TransformFinalBlock(data, 0, data.Length));
        }

        private static TripleDES algoritmus(DeCryptQueryTypeEnum queryType)
        {
            TripleDES des = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
                des.Key = md5.ComputeHash(Encoding.ASCII.GetBytes(KEY + "." + queryType));
            des.Mode = CipherMode.ECB;
            return des;
        }
    }
}
