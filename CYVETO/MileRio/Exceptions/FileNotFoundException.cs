using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class FileNotFoundException : Exception
	{
		/// <summary>
		/// Default contructor pro výjimku.
		/// </summary>
		public FileNotFoundException() 
		{
		}

		/// <summary>
		/// Konstruktor přebírající argumenty.
		/// </summary>
		/// <param name="message">Text výjimky.</param>
		public FileNotFoundException(String message) : base (message)
		{
		}

		/// <summary>
		/// Protected konstruktor pro serializaci.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Keys must match those written in GetObjectData, or GetString throws.
			file = info.GetString("file");
			path = info.GetString("path");
		}

		/// <summary>
		/// Writes File and Path besides the base state so both survive deserialization; null values
		/// come back as null.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue("file", file);
			info.AddValue("path", path);
		}

		private String file = null;
		public String File
		{
			get {return file;}
			set {file = value;}
		}

		private String path = null;
		public String Path
		{
			get {return path;}
			set {path = value;}
		}

	}
}
