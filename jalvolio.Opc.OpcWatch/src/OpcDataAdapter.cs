/*
 * Connects the watch control to an OPC data source. AddWatch subscribes a path, wraps the returned
 * variable in an OpcWatchItem and records the pair in a table keyed by variable. The source's
 * change callbacks come back through HandleDataChanged, which finds the item in that table,
 * refreshes it and raises WatchChanged. AddWatch, RemoveWatch, ChangeUpdateRate, GetUpdateRate and
 * Dispose catch their exceptions and report them through Error instead of throwing. AlterPath lets
 * a failed subscribe escape to its caller.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// An Opc-Da-adapter for the OpcWatchControl.
	/// </summary>
	internal class OpcDataAdapter : IDataAdapter, IDisposable
	{
		/// <summary>
		/// Characters that separate the last name segment of an item id; OpcWatchItem cuts the tag
		/// after them, e.g. "Device1.Temp" gives "Temp".
		/// </summary>
		internal const string TAG_DELIMITERS = "/.";

		#region Private Vars

		/// <summary>List of multilanguage Strings.</summary>
		private ResourceManager				m_StringTable	= new ResourceManager("jalvolio.Opc.OpcWatch.stringTable", Assembly.GetExecutingAssembly());
		private OpcDataSource				dataSource		= new OpcDataSource();
		/// <summary>
		/// Maps each subscribed OpcVariable to its OpcWatchItem. OpcVariable does not override
		/// Equals, so lookups match only the exact object Subscribe returned.
		/// </summary>
		private Hashtable					watchByVariable	= new Hashtable();
		private WatchAddedDelegate			watchAdded;
		private WatchRemovedDelegate		watchRemoved;
		private WatchChangedDelegate		watchChanged;
		private ErrorDelegate				error;

		#endregion

		#region Constructor

		internal OpcDataAdapter()
		{
			// Hooked once for the adapter's lifetime; every data change from the source is routed
			// through HandleDataChanged.
			dataSource.DataChanged += new DataChangedDelegate(HandleDataChanged);
		}
		#endregion
		#region Constructor / Destructor

		/// <summary>
		/// A failure while disposing the source is reported through Error, which only reaches
		/// handlers still attached at that moment.
		/// </summary>
		public void Dispose()
		{
			try
			{
				dataSource.Dispose();
			}
			catch(Exception ex)
			{
				FireError(ex.Message);
			}
		}
		#endregion

		#region IDataAdapter Members

		public string[] Columns
		{
			get
			{
				// Order matters: the control builds its list columns in this order, uses column 0
				// as the row label and edits column 1, and OpcWatchItem's indexer matches these
				// same resource strings to pick each cell's text.
				string[] columns = new string[6];

				columns[0] = m_StringTable.GetString("TXT_TAG");
				columns[1] = m_StringTable.GetString("TXT_PATH");
				columns[2] = m_StringTable.GetString("TXT_VALUE");
				columns[3] = m_StringTable.GetString("TXT_DATATYPE");
				columns[4] = m_StringTable.GetString("TXT_QUALITY");
				columns[5] = m_StringTable.GetString("TXT_TIMESTAMP");

				return columns;
			}
		}

		public Control SyncControl
		{
			get
			{
				return this.dataSource.SyncControl;
			}
			set
			{
				this.dataSource.SyncControl = value;
			}
		}

		/// <summary>
		/// Subscribes before creating the item, so a failed subscribe leaves nothing behind. Any
		/// exception, including a duplicate key in the table, goes to Error and no WatchAdded is
		/// raised.
		/// </summary>
		public void AddWatch(string path)
		{
			try
			{
				OpcVariable opcVariable	= this.dataSource.Subscribe(path);
				OpcWatchItem watch		= new OpcWatchItem(this, opcVariable);
				this.watchByVariable.Add(opcVariable, watch);
				if (this.watchAdded != null)
					this.watchAdded(watch);
			}
			catch(Exception ex)
			{
				this.FireError(ex.Message);
			}
		}
		
		/// <summary>
		/// Unsubscribes, removes the item from the table, then notifies. If Unsubscribe throws, the
		/// item stays in the table and in the list and only Error is raised; a WatchItem that is
		/// not an OpcWatchItem fails the cast and is reported the same way.
		/// </summary>
		public void RemoveWatch(WatchItem watch)
		{
			try
			{
				OpcWatchItem opcWatch = (OpcWatchItem)watch;
				this.dataSource.Unsubscribe(opcWatch.Variable);
				this.watchByVariable.Remove(opcWatch.Variable);
				if (this.watchRemoved != null)
					this.watchRemoved(watch);
			}
			catch(Exception ex)
			{
				this.FireError(ex.Message);
			}
		}

		public void ChangeUpdateRate(WatchItem watch, int newUpdateRate)
		{
			try
			{
				OpcWatchItem opcWatch = (OpcWatchItem)watch;
				this.dataSource.ChangeUpdateRate(opcWatch.Variable, newUpdateRate);
			}
			catch(Exception ex)
			{
				this.FireError(ex.Message);
			}
		}
		
		public int GetUpdateRate(WatchItem watch)
		{
			// Stays 0 when the rate cannot be read; Error is raised first, so callers get 0
			// together with an error message.
			int result = 0;

			try
			{
				OpcWatchItem opcWatch = (OpcWatchItem)watch;
				result = this.dataSource.GetUpdateRate(opcWatch.Variable);
			}
			catch(Exception ex)
			{
				this.FireError(ex.Message);
			}

			return result;
		}

		/// <summary>
		/// Lock-free add and remove: the loop reads the current delegate, builds the combined one
		/// and swaps it in only if no other thread changed the field meanwhile, retrying otherwise.
		/// The other three events use the same pattern.
		/// </summary>
		public event WatchAddedDelegate WatchAdded
		{
			add
			{
				WatchAddedDelegate d = this.watchAdded;
				WatchAddedDelegate added;
				do
				{
					added = d;
					d = Interlocked.CompareExchange(ref this.watchAdded, added + value, added);
				}
				while ((object)d != (object)added);
			}
			remove
			{
				WatchAddedDelegate d = this.watchAdded;
				WatchAddedDelegate added;
				do
				{
					added = d;
					d = Interlocked.CompareExchange(ref this.watchAdded, added - value, added);
				}
				while ((object)d != (object)added);
			}
		}

		public event WatchRemovedDelegate WatchRemoved
		{
			add
			{
				WatchRemovedDelegate d = watchRemoved;
				WatchRemovedDelegate removed;
				do
				{
					removed = d;
					d = Interlocked.CompareExchange(ref watchRemoved, removed + value, removed);
				}
				while ((object)d != (object)removed);
			}
			remove
			{
				WatchRemovedDelegate d = watchRemoved;
				WatchRemovedDelegate removed;
				do
				{
					removed = d;
					d = Interlocked.CompareExchange(ref watchRemoved, removed - value, removed);
				}
				while ((object)d != (object)removed);
			}
		}

		public event WatchChangedDelegate WatchChanged
		{
			add
			{
				WatchChangedDelegate d = watchChanged;
				WatchChangedDelegate changed;
				do
				{
					changed = d;
					d = Interlocked.CompareExchange(ref watchChanged, changed + value, changed);
				}
				while ((object)d != (object)changed);
			}
			remove
			{
				WatchChangedDelegate d = watchChanged;
				WatchChangedDelegate changed;
				do
				{
					changed = d;
					d = Interlocked.CompareExchange(ref watchChanged, changed - value, changed);
				}
				while ((object)d != (object)changed);
			}
		}

		public event ErrorDelegate Error
		{
			add
			{
				ErrorDelegate d = this.error;
				ErrorDelegate e;
				do
				{
					e = d;
					d = Interlocked.CompareExchange(ref this.error, e + value, e);
				}
				while ((object)d != (object)e);
			}
			remove
			{
				ErrorDelegate d = this.error;
				ErrorDelegate e;
				do
				{
					e = d;
					d = Interlocked.CompareExchange(ref this.error, e - value, e);
				}
				while ((object)d != (object)e);
			}
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Replaces the variable behind an existing watch while keeping the same item and list row.
		/// The new path is subscribed first, so a bad path throws to the caller and leaves the
		/// watch untouched. Failures while dropping the old subscription are ignored so the switch
		/// still completes; the item is then rekeyed, reset and announced with WatchChanged.
		/// </summary>
		internal void AlterPath(WatchItem watch, string path)
		{
			OpcVariable opcVariable	= this.dataSource.Subscribe(path);
			OpcWatchItem opcWatch	= (OpcWatchItem)watch;
			try
			{
				this.dataSource.Unsubscribe(opcWatch.Variable);
				this.watchByVariable.Remove(opcWatch.Variable);
			}
			catch(Exception){}

			this.watchByVariable.Add(opcVariable, watch);
			opcWatch.ReInitialize(opcVariable);
			if (this.watchChanged != null)
				this.watchChanged(watch);
		}

		/// <summary>
		/// With no Error subscriber the message is dropped.
		/// </summary>
		internal void FireError(string message)
		{
			if (this.error != null)
				this.error(message);
		}

		#endregion

		/// <summary>
		/// Order matters: Update stores the pushed value, quality, timestamp and datatype, and
		/// WatchChanged lets the control redraw the row from those texts. Invalidate then clears
		/// value, quality and timestamp, so later reads of the value column go back to the
		/// variable.
		/// </summary>
		private void HandleDataChanged(object sender, DataChangedEventArgs e)
		{
			OpcWatchItem watch = (OpcWatchItem)this.watchByVariable[e.Variable];
			watch.Update(e);

			if (this.watchChanged != null)
				this.watchChanged(watch);
			
			watch.Invalidate();
		}
	}
}
