/*
 * Keeps RECTs in a List<RECT> behind the IRECTList interface, with an enumerator that walks that
 * same list. It also offers PointFList, a List<PointF> whose extra Add overloads append two to
 * four points in the order given.
 */
using System.Collections.Generic;
using System.Drawing;
using qualelia.Client.Win32;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// A list of RECTs (the scrolled-in rectangles of a GraphContent).
	/// </summary>
	internal class RectList : IRECTList
	{
		private List<RECT> list;

		public RectList(int capacity)
		{
			list = new List<RECT>(capacity);
		}

		public int Count { get { return list.Count; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return this; } }
		public bool IsFixedSize { get { return false; } }
		public bool IsReadOnly { get { return false; } }

		public RECT this[int index]
		{
			get { return list[index]; }
			set { list[index] = value; }
		}

		public void CopyTo(RECT[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
		/// <summary>
		/// Returns the index the new rectangle got, which is always the last one, e.g. 3 after
		/// adding to a list that held 3.
		/// </summary>
		public int Add(RECT value) { list.Add(value); return list.Count - 1; }
		public void Clear() { list.Clear(); }
		public bool Contains(RECT value) { return list.Contains(value); }
		public int IndexOf(RECT value) { return list.IndexOf(value); }
		public void Insert(int index, RECT value) { list.Insert(index, value); }
		public void Remove(RECT value) { list.Remove(value); }
		public void RemoveAt(int index) { list.RemoveAt(index); }

		public IRECTEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// Reads the owner's list at every step instead of a copy, so changes made to the list
		/// during enumeration show up in Current and MoveNext.
		/// </summary>
		private class Enumerator : IRECTEnumerator
		{
			private RectList owner;
			/// <summary>
			/// Starts before the first element; Current is valid only after MoveNext has returned
			/// true, and Reset comes back to this position.
			/// </summary>
			private int index = -1;

			public Enumerator(RectList owner) { this.owner = owner; }
			public RECT Current { get { return owner.list[index]; } }
			public bool MoveNext() { return ++index < owner.list.Count; }
			public void Reset() { index = -1; }
		}
	}

	/// <summary>
	/// A growing list of PointF, the points of a PolyLine.
	/// </summary>
	internal class PointFList : List<PointF>
	{
		public PointFList(int capacity) : base(capacity)
		{
		}

		/// <summary>
		/// Appends the points in argument order, so p1 always lands just before p2.
		/// </summary>
		public void Add(PointF p1, PointF p2) { Add(p1); Add(p2); }
		public void Add(PointF p1, PointF p2, PointF p3) { Add(p1); Add(p2); Add(p3); }
		public void Add(PointF p1, PointF p2, PointF p3, PointF p4) { Add(p1); Add(p2); Add(p3); Add(p4); }
	}
}
