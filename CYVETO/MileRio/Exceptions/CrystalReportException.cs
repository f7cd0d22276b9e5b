/*
 * Carries three string properties beside the base exception. Only the base Exception state is
 * restored by the serialization constructor, since these fields are not written by a GetObjectData
 * override.
 */
using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class CrystalReportException : Exception
	{
		public CrystalReportException() 
		{
		}

		protected CrystalReportException(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

		private string typeException = null;

		public string TypeException
		{
			get {return typeException;}
			set {typeException = value;}
		}

		private string newMessage = null;

		public string NewMessage
		{
			get {return newMessage;}
			set {newMessage = value;}
		}

		private string newStackTrace = null;

		public string NewStackTrace
		{
			get {return newStackTrace;}
			set {newStackTrace = value;}
		}
	}
}
