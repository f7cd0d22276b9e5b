/*
 * Carries a separate main exception and a helper object beside the standard inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class OnlyInformationException : Exception
	{
		/// <summary>
		/// Distinct from InnerException. Neither this nor PomocnyObject survives serialization.
		/// </summary>
		private Exception hlavniChyba = null;
		private Object pomocnyObject = null;

		public OnlyInformationException()
		{
		}

		public OnlyInformationException(String message) : base (message)
		{
		}

		public OnlyInformationException(String message, Exception innerException) :base(message, innerException)
		{
		}

		protected OnlyInformationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public Exception HlavniChyba
		{
			get {return hlavniChyba;}
			set {hlavniChyba = value;}
		}

		public Object PomocnyObject
		{
			get {return pomocnyObject;}
			set {pomocnyObject = value;}
		}
	}
}
