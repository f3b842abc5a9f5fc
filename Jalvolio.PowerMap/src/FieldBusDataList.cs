#define TRACE
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Jalvolio.PowerMap
{
	/// <summary>
	/// Holds IFieldBus entries in insertion order; ID and name lookups return the first match, so
	/// duplicate IDs or names hide the later entries.
	/// </summary>
	[ComVisible(false)]
	public class FieldBusDataList: CollectionBase
	{
		/// <summary>
		/// (Default) Constructor for this class
		/// </summary>
		public FieldBusDataList()
		{
		}

		/// <summary>
		/// add a new FieldBus to the internal storage
		/// </summary>
		/// <param name="obj">the FieldBus instance to add</param>
		/// <returns>the index of the added new FieldBus</returns>
		public int Add( FieldBusProcessor.IFieldBus obj )
		{
			return InnerList.Add(obj);
		}
		/// <summary>
		/// the indexer of the list
		/// </summary>
		public FieldBusProcessor.IFieldBus this[ int index ] 
		{
			get{ return (FieldBusProcessor.IFieldBus)InnerList[index]; }
		}
		/// <summary>
		/// returns a indicates whether a specified element is in the list
		/// </summary>
		/// <param name="obj">the Fieldbus to search for</param>
		/// <returns>true if the Fieldbus is in the list, otherwise false</returns>
		public bool Contains( FieldBusProcessor.IFieldBus obj ) 
		{
			return InnerList.Contains(obj);
		}

		/// <summary>
		/// returns the index of a specific element
		/// </summary>
		/// <param name="obj">the FieldBus to search for</param>
		/// <returns>the index of the found FieldBus or a negative number if not found</returns>
		public int BinarySearch( FieldBusProcessor.IFieldBus obj)
		{
			// The list is kept in insertion order, not sorted, so this only gives a meaningful
			// index when entries were added in the order IComparable defines; otherwise a negative
			// result does not prove absence.
			return InnerList.BinarySearch(obj);
		}

		/// <summary>
		/// sets the Fieldbus at the specified index
		/// </summary>
		/// <param name="index">Index the new FieldBus should be at</param>
		/// <param name="obj">the FieldBus to set</param>
		public void SetAt( int index, FieldBusProcessor.IFieldBus obj )
		{
			// A bad index or a failed assignment is written to the trace output and swallowed, so
			// the caller gets no signal that nothing was stored.
			try
			{
				InnerList[index] = obj;
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message + e.StackTrace);
			}
		}

		/// <summary>
		/// returns the Fieldbus specified by name
		/// </summary>
		/// <param name="Name">the name of the Fieldbus</param>
		/// <returns>the found FieldBus or null if not found</returns>
		public FieldBusProcessor.IFieldBus GetEntryByName( string Name )
		{
			
			for ( int i = 0; i < InnerList.Count; i++)
			{
				FieldBusProcessor.IFieldBus fieldBus = (FieldBusProcessor.IFieldBus)InnerList[i];
				// Exact, case-sensitive ordinal-culture comparison via CompareTo; a null network
				// name on any entry throws before later entries are checked.
				if (fieldBus.GetNetworkName().CompareTo(Name) == 0)
				{
					return fieldBus;
				}
			}
			
			// Also returned for an empty list or no match.
			return null;
		}

		/// <summary>
		/// returns the fieldbus specified by ID
		/// </summary>
		/// <param name="networkID">the id of the network to search for</param>
		/// <returns>the found FieldBus or null if not found</returns>
		public FieldBusProcessor.IFieldBus GetEntryByID( int networkID ) 
		{
			for ( int i = 0; i < InnerList.Count; i++) 
			{
				FieldBusProcessor.IFieldBus fieldBus = (FieldBusProcessor.IFieldBus)InnerList[i];
				if (fieldBus.GetNetworkID() == networkID) 
				{
					return fieldBus;
				}
			}
			return null;
		}
	}
}
