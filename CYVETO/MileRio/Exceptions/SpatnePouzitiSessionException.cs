using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	/// <summary>
	/// The session (or a transaction) is used where it must not be, e.g. Session.Current on the server.
	/// </summary>
	[Serializable()]
	public class SpatnePouzitiSessionException : Exception
	{
		public SpatnePouzitiSessionException()
		{
		}

		public SpatnePouzitiSessionException(String message) : base (message)
		{
		}

		protected SpatnePouzitiSessionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
