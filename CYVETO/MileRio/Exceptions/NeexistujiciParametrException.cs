using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class NeexistujiciParametrException : Exception
	{
		/// <summary>
		/// Default contructor pro výjimku.
		/// </summary>
		public NeexistujiciParametrException() 
		{
		}

		/// <summary>
		/// Konstruktor přebírající argumenty.
		/// </summary>
		/// <param name="message">Text výjimky.</param>
		public NeexistujiciParametrException(String message) : base (message)
		{
		}

		/// <summary>
		/// Protected konstruktor pro serializaci.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected NeexistujiciParametrException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Neither written nor read during serialization, so the name is lost and comes back null
		/// after deserialization.
		/// </summary>
		private string nazevParametru = null;
		public String NazevParametru
		{
			get {return nazevParametru;}
			set {nazevParametru = value;}
		}
	}
}
