/*
 * Reports a failure in a bulk change together with a count, a session and the last failing SQL
 * command. Each instance gets a fresh GUID string as UID, which ExceptionCollection.Add(object)
 * uses as its key.
 */
using System;
using System.Runtime.Serialization;
using CYVETO.MileRio.CYVETODataProviders;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class HromadnaZmenaException : Exception 
	{
		private int pocetOK = 0;
		private string uid = System.Guid.NewGuid().ToString();
		private DBGuid sessionID = null;
		private string lastSqlCommand = null;

		public HromadnaZmenaException() 
		{
		}

		public HromadnaZmenaException(String message) : base(message)
		{
		}

		public HromadnaZmenaException(String message, Exception innerException, DBGuid SessionID): base(message, innerException) 
		{
			sessionID = SessionID;
			// Fetches the last failing SQL command for this session from the data provider proxy
			// at construction time.
			lastSqlCommand = CYVETODataProviderSingl_Proxy.GetLastExecErrorSqlCommand(sessionID);
		}


		/// <summary>
		/// UID is not serialized, so a deserialized instance gets a new GUID from the field
		/// initializer. pocetOK is written as an int but read back through GetString and converted.
		/// </summary>
		protected HromadnaZmenaException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			lastSqlCommand = info.GetString("lastSqlCommand");
			pocetOK = Convert.ToInt32(info.GetString("pocetOK"));
			sessionID = (DBGuid)info.GetString("sessionID");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue("lastSqlCommand", lastSqlCommand);
			info.AddValue("pocetOK", pocetOK);
			info.AddValue("sessionID", sessionID);
		}


		public int PocetOK
		{
			get {return pocetOK;}
			set {pocetOK = value;}
		}

		public string UID
		{
			get {return uid;}
			set {uid = value;}
		}

		public DBGuid SessionID
		{
			get {return sessionID;}
			set {sessionID = value;}
		}

		public string LastSqlCommand
		{
			get {return lastSqlCommand;}
		}
	}
}
