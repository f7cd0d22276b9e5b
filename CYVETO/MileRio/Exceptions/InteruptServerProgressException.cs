using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// The user stopped a server progress; shown as a message like OnlyMessageBoxException.
	/// </summary>
	[Serializable()]
	public class InteruptServerProgressException : Exception
	{
		public InteruptServerProgressException()
		{
		}

		public InteruptServerProgressException(String message) : base (message)
		{
		}

		protected InteruptServerProgressException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
