/*
 * Carries three strings describing a record and its parent record. All three round-trip through
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CYVETO.MileRio.Exceptions
{
	[Serializable()]
	public class PlatnostNadrizenehoZaznamuException : Exception
	{
		private String parametr = null;
		private string nadrizenyZaznam = null;
		private string kteryZaznam = null;

		
		public PlatnostNadrizenehoZaznamuException()
		{
		}

		public PlatnostNadrizenehoZaznamuException(String message) : base (message)
		{
		}

		protected PlatnostNadrizenehoZaznamuException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The keys read here must match those written in GetObjectData below; a missing key
			// makes GetString throw on deserialization.
			parametr = info.GetString("parametr");
			kteryZaznam = info.GetString("kteryZaznam");
			nadrizenyZaznam = info.GetString("nadrizenyZaznam");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			// Writes the three fields under the keys the serialization constructor reads back.
			info.AddValue("parametr", parametr);
			info.AddValue("kteryZaznam", kteryZaznam);
			info.AddValue("nadrizenyZaznam", nadrizenyZaznam);
		}

		public String Parametr
		{
			get {return parametr;}
			set {parametr = value;}
		}

		public string NadrizenyZaznam
		{
			get {return nadrizenyZaznam;}
			set {nadrizenyZaznam = value;}
		}

		public string KteryZaznam
		{
			get {return kteryZaznam;}
			set {kteryZaznam = value;}
		}
	}
}
