/*
 * Carries a message plus one optional string parameter; Enviroment raises it when the home state
 * or currency cannot be resolved.
 */
using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class OnlyMessageBoxException : Exception
	{
		public OnlyMessageBoxException()
		{
		}

		public OnlyMessageBoxException(String message) : base (message)
		{
		}

		protected OnlyMessageBoxException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reads the same "parametr" key that GetObjectData writes.
			parametr = info.GetString("parametr");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue("parametr", parametr);
		}

		private String parametr = null;
		public String Parametr
		{
			get {return parametr;}
			set {parametr = value;}
		}

	}
}
