/*
 * Runs incoming data messages on one background thread, in arrival order. Add stores each message
 * with its target store and time in a synchronized queue and signals an auto-reset event. The
 * worker thread started by Start waits on that event and hands each item to its store's
 * HandleNewData. Stop and Dispose set a shared stop flag, signal the event and join the thread.
 * Items still queued when the worker exits are discarded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace qualelia.Client.Data
{
    internal class NewDataQueue : IDisposable
    {
        Queue queue;
        AutoResetEvent queueEvent;
        Thread thread;
        bool stop;

        public NewDataQueue()
        {
            queue = Queue.Synchronized(new Queue());
            queueEvent = new AutoResetEvent(false);
        }

        ~NewDataQueue()
        {
            Dispose(false);				// Finalizer calls Dispose(false)
        }

        public void Dispose()
        {
            Dispose(true);				// Dispose calls Dispose(true)
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the stop flag even when called from the finalizer, but only signals and joins the
        /// worker when disposing is true.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            stop = true;
            if (bDisposing)
            {// If disposing equals true...then dispose all managed resources
                if (thread != null)
                {
                    queueEvent.Set();
                    thread.Join();
                }
            }
        }

        #region private definitions
        /// <summary>
        /// One queued call: the store that handles the message, the message, and the time passed
        /// with it.
        /// </summary>
        class IoDataItem
        {
            public IServerDataStore Server;
            public IoDataMessage Data;
            public DateTime SystemTime;

            public IoDataItem(IServerDataStore server, IoDataMessage data, DateTime systemTime)
	        {
                this.Server = server;
                this.Data = data;
                this.SystemTime = systemTime;
	        }
        }
        #endregion

        #region Public Methods
        public void Start()
        {
            // Joins any worker that is already running, so a second Start never leaves two threads
            // draining the same queue.
            Stop();
            stop = false;
            thread = new Thread(ExecuteQueue);
            thread.Priority = ThreadPriority.AboveNormal;
            thread.Name = "Data handling thread";
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            if (thread == null)
                return;
            stop = true;
            queueEvent.Set();
            thread.Join();
            thread = null;
        }

        /// <summary>
        /// Callable from any thread, because the queue is synchronized. Setting the event several
        /// times before the worker wakes counts as one signal.
        /// </summary>
        public void Add(IServerDataStore server, IoDataMessage newData, DateTime systemTime)
        {
            queue.Enqueue(new IoDataItem(server, newData, systemTime));
            queueEvent.Set();
        }
        #endregion

        #region private methods
        private void ExecuteQueue()
        {
            try
            {
                while (!stop)
                {
                    // The 100 ms timeout makes the loop recheck the stop flag about ten times a
                    // second, even when no data arrives.
                    if (queueEvent.WaitOne(100, false))
                    {
                        // Drains every queued item on each wakeup, since several Add calls may
                        // collapse into one event signal. This loop does not check the stop flag,
                        // so Stop waits until the queue is empty.
                        while (queue.Count > 0)
                        {
                            IoDataItem item = (IoDataItem)queue.Dequeue();
                            try
                            {
                                // An exception from one handler is swallowed, so the worker keeps
                                // running for the items after it.
                                item.Server.HandleNewData(item.Data, item.SystemTime);
                            }
                            catch (Exception)
                            {}
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            queue.Clear();
        }
        #endregion
    }
}
