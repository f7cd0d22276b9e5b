using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// The code of a document header already exists.
	/// </summary>
	[Serializable()]
	public class DuplicitaHlavickyException : Exception
	{
		public DuplicitaHlavickyException()
		{
		}

		public DuplicitaHlavickyException(String message) : base (message)
		{
		}

		protected DuplicitaHlavickyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
