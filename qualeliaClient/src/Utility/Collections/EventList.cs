/*
 * Keeps a bindable list of a server's logged events for display. Setting Server unsubscribes from
 * the old server, clears the list, adds a placeholder entry, subscribes to live messages and loads
 * the event history on a thread-pool thread, where the placeholder is replaced by the history.
 * Live additions and list notifications are marshalled to the synchronizer's thread, and
 * ListChanged is held back while BeginUpdate calls outnumber EndUpdate calls. The IBindingList
 * members describe a list that is read-only, unsorted and unsearchable but does report changes.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using qualelia.Client;
using System.ComponentModel.Design;
using qualelia.Logging;

namespace qualelia.Utility.Collections
{
	public class EventList: qualelia.qualeliaEventCollection, IBindingList
	{
		/// <summary>
		/// Guards the base collection between Add on the UI side and the history load on a pool
		/// thread.
		/// </summary>
		private object addLock = new object();

		/// <summary>
		/// Must be non-null, because OnNewEvent and GetEventHistory call it without a check.
		/// </summary>
		private ISynchronizeInvoke synchronizer;

        public EventList(ISynchronizeInvoke sync)
            : base()
		{
				synchronizer = sync;
		}

        /// <summary>
        /// Counts nested BeginUpdate calls: after two Begins and one End the count is 1 and nothing
        /// is raised; the second End brings it to 0 and raises a single Reset. Calls must be
        /// paired.
        /// </summary>
        protected int blockUpdate;
        public void BeginUpdate()
        {
            ++blockUpdate;
        }
        public void EndUpdate()
        {
            --blockUpdate;
            if (blockUpdate == 0 && _ListChanged != null)
            {
                _ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
            }
        }

        public override int Add(qualelia.qualeliaEvent item)
        {
            // Tabs become four spaces before the item is stored; the lock covers only the
            // insertion, and ItemAdded is raised outside it with the index that the base returned.
            item.Description = item.Description.Replace("\t", "    ");
            int index;
            lock (addLock)
            {
                index = base.Add(item);
            }
            if (blockUpdate == 0 && _ListChanged != null)
            {
                _ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            }
            return index;
        }

        /// <summary>
        /// Raises no ListChanged itself; callers such as the Server setter raise the Reset.
        /// </summary>
        public override void Clear()
        {
            lock (addLock)
	        {
		        base.Clear();
	        }
        }
		
        protected qualelia.Client.qualeliaServer server;

		public qualelia.Client.qualeliaServer Server
        {
            get
            {
                return server;
            }
            // The old handler is removed before clearing, so late messages from the previous
            // server are not added to the new list.
            set
            {
                if (server == value)
                    return;
                if (server != null)
                    server.MessageLoggedEvent -= new qualelia.MessageLoggedHandler(OnNewEvent);
                Clear();
                if (blockUpdate == 0 && _ListChanged != null)
                {
                    _ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
                }
                server = value;
                // The placeholder is passed to the worker as its state so that the same object can
                // be removed once the history arrives; with a null server nothing is added and no
                // fetch starts.
                qualelia.qualeliaEvent fakeEvent = null;
                if (server != null)
                {
                    fakeEvent = new qualeliaEvent(server.ServerName, Localizer.GetString("RetrievingEventHistory"), qualelia.qualeliaMessageType.Undefined);
                    Add(fakeEvent);
                }
                if (server == null)
                    return;
                server.MessageLoggedEvent += new qualelia.MessageLoggedHandler(OnNewEvent);
                // Subscribing before the fetch starts means live messages can be added while the
                // history is still loading.
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetEventHistory), fakeEvent);
            }
        }

        private delegate int AddQualeliaEventDelegate(qualelia.qualeliaEvent item);
        /// <summary>
        /// Runs on whatever thread the server raises the event from; Invoke blocks that thread
        /// until Add has finished on the synchronizer's thread.
        /// </summary>
        protected void OnNewEvent(string sender, qualelia.MessageLoggedEventArgs e)
        {
            AddQualeliaEventDelegate del = new AddQualeliaEventDelegate(Add);
            if (synchronizer.InvokeRequired)
            {
                synchronizer.Invoke(del, new object[] { e.msg });
            }
            else
            {
                del(e.msg);
            }
        }

        /// <summary>
        /// Placeholder removal, tab conversion and AddRange all happen under one lock, so no Add
        /// can interleave. Exceptions are logged and not rethrown.
        /// </summary>
        protected void GetEventHistory(object state)
        {
            try
            {
                if (server == null)
                    return;

                qualelia.qualeliaEventCollection coll = server.GetEventHistory();
                lock (addLock)
                {
                    Remove((qualelia.qualeliaEvent)state);
                    if (coll != null)
                    {
                        ConvertTabs(coll);
                        AddRange(coll);
                    }
                }
                if (blockUpdate == 0 && _ListChanged != null)
                {
                    if (synchronizer.InvokeRequired)
                    {
                        synchronizer.Invoke(_ListChanged, new object[] { this, new ListChangedEventArgs(ListChangedType.Reset, 0) });
                    }
                    else
                    {
                        _ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                string message =
                    String.Format("Error getting event history : {0}", ex.Message);
                qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Exception, message);
            }
            // Raised after a successful load or a caught failure, but not when the early return
            // for a null server was taken.
            if (_EventHistoryRetrieved != null)
            {
                if (synchronizer.InvokeRequired)
                {
                    synchronizer.Invoke(_EventHistoryRetrieved, new object[] { this, EventArgs.Empty });
                }
                else
                {
                    _EventHistoryRetrieved(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// History items are added through AddRange, which bypasses Add, so they get the same tab
        /// replacement here.
        /// </summary>
        protected void ConvertTabs(qualelia.qualeliaEventCollection coll)
        {
            foreach (qualelia.qualeliaEvent e in coll)
            {
                e.Description = e.Description.Replace("\t", "    ");
            }
        }

        private EventHandler _EventHistoryRetrieved;
        public event EventHandler EventHistoryRetrieved
        {
            // Synchronized like the other event accessors, so adding and removing handlers from
            // different threads is serialised.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                _EventHistoryRetrieved += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                _EventHistoryRetrieved -= value;
            }
        }
        /// <summary>
        /// The indexing, sorting and searching members are empty stubs; Find returns 0 for any key.
        /// </summary>
        public void AddIndex(System.ComponentModel.PropertyDescriptor property)
        {

        }

        public bool AllowNew
        {
            get { return false; }
        }

        public void ApplySort(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction)
        {

        }

        public System.ComponentModel.PropertyDescriptor SortProperty
        {
            get { return null; }
        }

        public int Find(System.ComponentModel.PropertyDescriptor property, object key)
        {
            return 0;
        }

        public bool SupportsSorting
        {
            get { return false; }
        }

        public bool IsSorted
        {
            get { return false; }
        }

        public bool AllowRemove
        {
            get { return false; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public System.ComponentModel.ListSortDirection SortDirection
        {
            get { return ListSortDirection.Ascending; }
        }

        private ListChangedEventHandler _ListChanged;
        public event ListChangedEventHandler ListChanged
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                _ListChanged += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                _ListChanged -= value;
            }
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        public void RemoveSort()
        {

        }

        /// <summary>
        /// Returns null, which fits AllowNew being false.
        /// </summary>
        public object AddNew()
        {
            return null;
        }

        public bool AllowEdit
        {
            get { return false; }
        }

        public void RemoveIndex(System.ComponentModel.PropertyDescriptor property)
        {

        }
    }
}
