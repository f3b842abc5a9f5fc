/*
 * Serializable input or output marker; Input is 0 and so is the default value.
 */
using System;

namespace qualelia.qualeliaLogic
{
	[Serializable()]
	public enum IOEntryType
	{
		Input	= 0,
		Output	= 1
	}
}
