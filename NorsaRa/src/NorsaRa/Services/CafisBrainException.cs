/*
 * Plain exception type, raised when the WebView POST reports an error.
 */
using System;

namespace NorsaRa.Services
{
	public class CafisBrainException : Exception
	{
		public CafisBrainException()
		{
		}

		public CafisBrainException(string msg) : base(msg)
		{
		}
	}
}
