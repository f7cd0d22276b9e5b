using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// An error the user is not shown (startup ends quietly, CYVETOError skips it).
	/// </summary>
	[Serializable()]
	public class InvisibleException : Exception
	{
		public InvisibleException()
		{
		}

		public InvisibleException(String message) : base (message)
		{
		}

		protected InvisibleException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
