using CYVETO.MileRio.Exceptions;
using System.Runtime.Serialization;
using System;

namespace CYVETO.EDS.Base
{
	/// <summary>
	/// Serializable, and the protected constructor rebuilds it from serialization info so it can
	/// cross remoting boundaries.
	/// </summary>
	[Serializable]
	public class SnahaZmenitHodnotuException:OnlyMessageBoxException
	{
		/// <summary>
		/// Exception s textovou zprávou pro ostatní třídy.
		/// </summary>
		public SnahaZmenitHodnotuException()
		{
		}

		/// <summary>
		/// Exception s textovou zprávou pro ostatní třídy.
		/// </summary>
		public SnahaZmenitHodnotuException(string amessage):base(amessage)
		{
		}

		/// <summary>
		/// Exception s textovou zprávou pro ostatní třídy.
		/// </summary>
		protected SnahaZmenitHodnotuException(SerializationInfo info, StreamingContext context) : base(info,context)
		{
		}
	}
}
