using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// An error that is only written to the error log, the user is not shown it.
	/// </summary>
	[Serializable()]
	public class OnlyErrorLogException : Exception
	{
		public OnlyErrorLogException()
		{
		}

		public OnlyErrorLogException(String message) : base (message)
		{
		}

		protected OnlyErrorLogException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
