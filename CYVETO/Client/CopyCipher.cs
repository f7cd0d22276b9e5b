/*
 * Encrypts and decrypts strings with TripleDES, using one of two built-in key and IV pairs chosen
 * by name in the constructor, and carries the ciphertext as Base64 text. Input characters become
 * bytes through ASCIIEncoding, so Encrypt and Decrypt reverse each other only for ASCII text.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace CYVETO.Client
{
  public class CopyCipher
  {
    private ASCIIEncoding asce = new ASCIIEncoding();

    private Byte[] desKey = null;
    private Byte[] desIV = null;

    private int keySize = 128;

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="jakyKlic">may be "sso" or "proxy"</param>
    public CopyCipher(String jakyKlic)
    {
      switch (jakyKlic)
      {
        case "sso":
          desKey = (Byte[])asce.GetBytes("PLACEHOLDER_KEY1");
          desIV = (Byte[])asce.GetBytes("IV_PLHD1");
          break;
        case "proxy":
          desKey = (Byte[])asce.GetBytes("PLACEHOLDER_KEY2");
          desIV = (Byte[])asce.GetBytes("IV_PLHD2");
          break;
      }

    }

    /// <summary>
    /// Encrypt
    /// </summary>
    public String Encrypt(String data)
    {
      // Null and empty input both give an empty string, so a null value comes back from a round
      // trip as an empty string.
      if (data == null || data == "")
        return "";

      MemoryStream ms = new MemoryStream();
      Byte[] PlainText = (Byte[])asce.GetBytes(data);

      TripleDES tdes = new TripleDESCryptoServiceProvider();
      tdes.KeySize = keySize;

      CryptoStream cs = new CryptoStream(ms, tdes.CreateEncryptor(desKey, desIV), CryptoStreamMode.Write);
      cs.Write(PlainText, 0, PlainText.Length);
      // FlushFinalBlock writes the last padded block. With the default PKCS7 padding, a
      // 5-character string becomes one 8-byte block, which Base64 turns into 12 characters.
      cs.FlushFinalBlock();

      // After the flush, ms.Position equals the ciphertext length, so the buffer is sized from it
      // before the stream is rewound to read.
      Byte[] Result = new Byte[ms.Position];
      ms.Position = 0;
      int i = ms.Read(Result, 0, Result.Length);
      cs.Close();

      String resultStr = Convert.ToBase64String(Result, 0, Result.Length);

      return resultStr;
    }

    /// <summary>
    /// Decrypt
    /// </summary>
    public String Decrypt(String data)
    {
      if (data == null || data == "")
        return "";

      Byte[] Result = Convert.FromBase64String(data);

      MemoryStream ms = new MemoryStream(Result.Length);
      TripleDES tdes = new TripleDESCryptoServiceProvider();
      tdes.KeySize = keySize;
      CryptoStream cs2 = new CryptoStream(ms, tdes.CreateDecryptor(desKey, desIV), CryptoStreamMode.Read);

      ms.Write(Result, 0, Result.Length);
      ms.Position = 0;

      // StreamReader decodes the plaintext as UTF-8 by default, which gives the same text as ASCII
      // for the bytes Encrypt produces.
      StreamReader sr = new StreamReader(cs2);
      String resultStr = sr.ReadToEnd();
      cs2.Close();

      return resultStr;
    }
  }
}
