/*
 * Exception type that adds no message or data to the base Exception.
 */
using System;
using System.Windows.Forms;

namespace qualelia.Utility
{
	public class NoSystemMenuException : Exception
	{
		public NoSystemMenuException() : base()
		{}
	}
}
