using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;
using System.Security.AccessControl;


namespace CYVETO.Sys.Obj
{
	/// <summary>
	/// Responsible for operating with configuration settings
	/// </summary>
	[ XmlRoot("UserConfig") ]
	public sealed class Config
	{
		/// <summary>
		/// Attribute specifying element name (user name)
		/// </summary>
		[ XmlAttribute ]
		public string Name;

		[XmlElement(IsNullable=false)]
		string userAlias;
		string dBName;
		string dBServer;
		string userName;

		ASCIIEncoding asce = new ASCIIEncoding();
		byte[] desKey = null;
		byte[] desIV = null;
		/// <summary>
		/// 128 bits means a 16-byte key, so the key bytes set in the constructor must be 16 bytes
		/// long.
		/// </summary>
		int keySize = 128;
		string password = null;


		/// <summary>
		/// Default constructor
		/// </summary>
		public Config ()
		{
			// The key must be 16 bytes to match keySize, and the IV 8 bytes to match the TripleDES
			// 64-bit block.
			desKey = asce.GetBytes("KEY_PLACEHOLDER!");
			desIV = asce.GetBytes("IV_PLACE");
		}


		/// <summary>
		/// Property: returns user alias
		/// </summary>
		public string UserAlias
		{
			get
			{
				return userAlias;
			}
			set
			{
				userAlias = value;
				// Keeps the XML Name attribute equal to the alias.
				Name = value;
			}
		}

		/// <summary>
		/// Property: returns database name
		/// </summary>
		public string DBName
		{
			get
			{
				return dBName;
			}
			set
			{
				dBName = value;
			}
		}

		/// <summary>
		/// Property: returns database server
		/// </summary>
		public string DBServer
		{
			get
			{
				return dBServer;
			}
			set
			{
				dBServer = value;
			}
		}

		/// <summary>
		/// Property - returns user name
		/// </summary>
		public string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}


		/// <summary>
		/// This is the form written to XML, since Password is ignored by the serializer. The value
		/// is stored as given, without encryption.
		/// </summary>
		public string CryptedPassword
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


		/// <summary>
		/// Property - returns user password
		/// </summary>
		[XmlIgnore()]
		public string Password
		{
			get
			{
				// Decrypts on every read. A null or empty stored value yields "".
				return Decrypt(password);
			}
			set
			{

				password = Encrypt(value);
			}
		}


		/// <summary>
		/// Encode password in DES code
		/// </summary>
		/// <param name="data">password</param>
		/// <returns></returns>
		private string Encrypt(string data)
		{
			// An empty or null password is stored as "", and Decrypt maps "" back to "".
			if ( data == null || data == "" )
				return "";
            MemoryStream ms = new MemoryStream();
            // ASCIIEncoding turns characters outside ASCII into '?', so such passwords do not
            // round-trip.
            byte[] inputdata = asce.GetBytes(data);
            TripleDES des = new TripleDESCryptoServiceProvider();
            des.KeySize = keySize;
            CryptoStream encStream = new CryptoStream(ms, des.CreateEncryptor(desKey,desIV), CryptoStreamMode.Write); 
            encStream.Write(inputdata,0,inputdata.Length);
            // The padded final block must be written before ms.Position is read. With the default
            // padding, 5 bytes become 8 bytes of ciphertext (12 Base64 chars), and 8 bytes become
            // 16 bytes (24 chars).
            encStream.FlushFinalBlock();    
            byte[] result = new byte[ms.Position]; 
            ms.Position = 0; 
            ms.Read(result,0,result.Length);
            encStream.Close(); 
            string converted = Convert.ToBase64String(result,0,result.Length);
            return converted;
		}


		/// <summary>
		/// Decode password from DES code
		/// </summary>
		/// <param name="data">password</param>
		/// <returns></returns>
		private string Decrypt(string data)
		{
			if ( data == null || data == "" )
				return "";
			// Throws FormatException on invalid Base64. Data from a different key throws
			// CryptographicException.
			byte[] b = Convert.FromBase64String(data); 
			MemoryStream ms = new System.IO.MemoryStream(b.Length);
            TripleDES des = new TripleDESCryptoServiceProvider();
            des.KeySize = keySize;
            CryptoStream encStream  = new CryptoStream(ms, des.CreateDecryptor(desKey,desIV),CryptoStreamMode.Read);
            // The stream is filled, then rewound, before reading through the decryptor.
            ms.Write(b,0,b.Length);
            ms.Position = 0;
            string retVal = new StreamReader(encStream).ReadToEnd();
            encStream.Close();

			return retVal;
		}
	}
}
