using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// The user has no right to the function or object (CYVETOError shows it as a message).
	/// </summary>
	[Serializable()]
	public class AccessDeniedException : Exception
	{
		public AccessDeniedException()
		{
		}

		public AccessDeniedException(String message) : base (message)
		{
		}

		protected AccessDeniedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
