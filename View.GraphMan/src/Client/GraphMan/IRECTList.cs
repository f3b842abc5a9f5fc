/*
 * Typed collection, list and enumerator contracts for Win32 RECT values. They follow the shape of
 * ICollection, IList and IEnumerator but take and return RECT directly, so no object boxing is
 * needed.
 */
using qualelia.Client.Win32;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Interface IRECTCollection.
	/// </summary>
	internal interface IRECTCollection
	{
		int Count { get; }				// <property>
		bool IsSynchronized { get; }	// <property>
		object SyncRoot { get; }		// <property>

		void CopyTo( RECT[] array, int arrayIndex );

		IRECTEnumerator GetEnumerator();
	}
	/// <summary>
	/// Interface IRECTEnumerator.
	/// </summary>
	internal interface IRECTEnumerator
	{
		RECT Current { get; }
		bool MoveNext();
		void Reset();
	}
	/// <summary>
	/// Interface IRECTList.
	/// </summary>
	internal interface IRECTList : IRECTCollection {
		bool IsFixedSize { get; }		// <property>

		bool IsReadOnly { get; }		// <property>

		RECT this[int index] { get; set; }

		/// <summary>
		/// Like IList.Add, returns an int rather than nothing.
		/// </summary>
		int Add( RECT value );

		void Clear();

		bool Contains( RECT value );

		int IndexOf( RECT value );

		void Insert( int index, RECT value );

		void Remove( RECT value );

		void RemoveAt( int index );
	}
}
