using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// The cancellation (storno) of a movement was itself cancelled.
	/// </summary>
	[Serializable()]
	public class StornoPohybException : Exception
	{
		public StornoPohybException()
		{
		}

		public StornoPohybException(String message) : base (message)
		{
		}

		protected StornoPohybException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
