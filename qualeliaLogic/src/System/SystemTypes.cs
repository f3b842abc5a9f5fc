/*
 * Serializable change state that defaults to Unchanged at zero, and an untyped pair of objects.
 */
namespace System
{
	[Serializable()]
	public enum DataState
	{
		Unchanged	= 0,
		Modified	= 1,
		Added		= 2,
		Deleted		= 3
	}

	[Serializable()]
	public struct Pair
	{
		public object First;
		public object Second;
	}
}
