/*
 * Signals a condition by its type alone, with no message or data.
 */
using System;

namespace CYVETO.MileRio.Exceptions
{
	public class ExModulUzBezi : Exception 
	{
		public ExModulUzBezi() : base()
		{
		}

	}
}
