/*
 * Keeps the client's reference-counted list of logic channels for one LogicServer, registers each
 * channel with the server and builds a DataRequestHandler over the whole list whenever the list
 * changes. Server data events are stamped with their arrival time and queued on the
 * GlobalDataStore, which later passes them to HandleNewData. HandleNewData hands each message to
 * the request handlers, tracks the latest available time and resets the client/server clock offset
 * when the two drift apart by more than a day. Connect, disconnect and configuration events
 * re-register channels or recompute their Valid flags. channelListSync guards channelList,
 * requestHandlers is locked on itself, and rwLock is write-locked while data is handled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using qualelia;
using qualelia.Logging;
using qualelia.Client.View;

namespace qualelia.Client.Data
{
	 internal class LogicServerDataStore : ITimeSynchronizer, IDataProvider, IServerDataStore
	{
		#region Member Variables

		protected LogicServer server;
		/// <summary>
		/// Ticks added to a server time to get client time. It is 0 until the first resync, so
		/// until then times pass through unchanged.
		/// </summary>
		protected long clientToServerOffset;
		/// <summary>
		/// Latest client time for which data is available. It starts at tick 0 and is written only
		/// by HandleNewData.
		/// </summary>
		protected DateTime lastTime;
		protected ArrayList channelList;
		/// <summary>
		/// DataRequestHandlers ordered oldest first. HandleNewData drops entries from the front,
		/// and AddChannels replaces them all.
		/// </summary>
		protected ArrayList requestHandlers;
		protected System.Threading.ReaderWriterLock rwLock;
		protected GlobalDataStore gds;

		protected object channelListSync = new object();


        protected qualelia.Client.View.IViewHost viewHost;

		/// <summary>
		/// Subtracted as a raw tick count from the newest server time when lastTime is computed.
		/// </summary>
		protected int configMinimumTime = 1000;
		/// <summary>
		/// When false, AddReferences and RemoveReferences leave the RefCount of existing channels
		/// unchanged.
		/// </summary>
		private bool bRefCounting = true;
		#endregion

		#region Constructor and Dispose

		/// <summary>
		/// Besides storing the server and data store, the constructor creates a view host and
		/// registers it with the ViewPluginManager singleton.
		/// </summary>
		public LogicServerDataStore(LogicServer server, GlobalDataStore gds)
		{
			this.gds = gds;

            //instantiate ibalogicviewhost
            viewHost = new qualelia.Client.View.qualeliaLogicViewHost(gds);

            //register plugin manager (adds treeview tab)
            qualelia.Client.View.ViewPluginManager.Instance.SetViewPlugin(viewHost);


			this.server = server;
            

			channelList = new ArrayList();
			rwLock = new System.Threading.ReaderWriterLock();
			requestHandlers = new ArrayList(4);

			lastTime = new DateTime(0);
		}
		#endregion

		#region Search

		/// <summary>
		/// Linear scan that returns the first channel whose id compares equal to id, or null. Both
		/// callers hold channelListSync while calling it.
		/// </summary>
		public IChannelInfo Search(string id)
		{
			foreach (LogicChannelInfo channelInfo in channelList)
			{
				if (channelInfo.CompareTo(id) == 0)
					return channelInfo;
			}
			return null;
		}

		#endregion

		#region Enable/Disable Reference Counting
		/// <summary>
		/// While suspended, a channel with RefCount 1 survives RemoveReferences, because the count
		/// is checked for 0 without being decremented. New channels still start at 1.
		/// </summary>
		public void SuspendReferenceCounting()
		{
			bRefCounting = false;
		}

		public void ResumeReferenceCounting()
		{
			bRefCounting = true;
		}
		#endregion
		#region Channel Management

		/// <summary>
		/// Returns one entry per recognised id, in input order. Ids that SplitId rejects are left
		/// out, so the result can be shorter than ids. A duplicate id inside one call finds the
		/// entry added earlier in the same call and only increments its count.
		/// </summary>
		public IChannelInfo[] AddReferences(string[] ids)
		{
			List<IChannelInfo> channels = new List<IChannelInfo>();

			Logging.qualeliaLogger.Log(Level.Debug, "Add references");

			List<LogicChannelInfo> newChannels;

			lock (channelListSync)
			{
				newChannels = new List<LogicChannelInfo>();

				foreach (string id in ids)
				{
					// Check if reference already exists
					IChannelInfo info = Search(id);
					if (info != null)
					{
						qualeliaLogger.Log(Level.Verbose, String.Format("LogicChannelInfo exists for {0}", id));

						if (bRefCounting)
						{
							((LogicChannelInfo)info).RefCount++;
								qualeliaLogger.Log(Level.Verbose, String.Format("LogicChannelInfo reference count changed to {0} for {1}",
								((LogicChannelInfo)info).RefCount, id));
						}
						channels.Add(info);
						continue;
					}

					// check if the channel name is recognized

					qualeliaLogger.Log(Level.Verbose, String.Format("Adding channel {0} to request map", id));
					// Create new ChannelInfo
                    string name;
                    string type;
                    if (LogicServer.SplitId(id, out name, out type))
                    {
                        LogicChannelInfo newInfo = new LogicChannelInfo(
                            id, LogicServer.GetDataTypeNoFromString(type),
                            GlobalDataStore.BufferSize, this);

                        if (newInfo != null)
                        {
                            channelList.Add(newInfo);
                            channels.Add(newInfo);
                            newChannels.Add(newInfo);
                            // Valid records whether the server accepted the channel. The channel
                            // stays in the list either way.
                            newInfo.Valid = server.AddChannel(id);
                        }
                    }
				}

				// A handler is built only when something new was added. It covers the entire
				// channelList, not just the new channels, and uses the RequestID read after the
				// AddChannel calls.
				if (newChannels.Count > 0)
				{
					DataRequestHandler rh = new DataRequestHandler(server.RequestID, channelList);
					lock (requestHandlers)
						requestHandlers.Add(rh);

                    qualeliaLogger.Log(Level.Info, String.Format("new request handler : {0}", rh.RequestId));
                    for (int i = 0; i < rh.Channels.Length; i++)
                    {
                        qualeliaLogger.Log(Level.Debug, String.Format("\t{0}", rh.Channels[i].Id));
                    }
				}
			}
			
			return channels.ToArray();
		}

		/// <summary>
		/// Example: an id added twice has RefCount 2. The first removal leaves 1, and the second
		/// reaches 0 and drops the channel. Unknown ids are logged and skipped.
		/// </summary>
		public void RemoveReferences(string[] ids)
		{
			lock (channelListSync)
			{
                List<LogicChannelInfo> removedChannels = new List<LogicChannelInfo>();

				foreach (string id in ids)
				{
					IChannelInfo info = Search(id);

					if (info == null)
					{
						qualeliaLogger.Log(Level.Warning, string.Format("channel {0} not found", id));
						continue;
					}

					if (bRefCounting)
					    ((LogicChannelInfo)info).RefCount--;

					// Reference count == 0 -> remove from collection
					if (((LogicChannelInfo)info).RefCount == 0)
					{
						qualeliaLogger.Log(Level.Info, string.Format("Remove from requestMap : {0}", id));
						channelList.Remove(info);

                        // Only channels that were Valid are unregistered from the server and cause
                        // a new handler. Invalid ones just leave the list.
                        if (info.Valid)
                            removedChannels.Add((LogicChannelInfo)info);
					}
				}

				if (removedChannels.Count > 0)
				{
					lock (requestHandlers)
					{
						for (int i = 0; i < removedChannels.Count; i++)
						{
							server.RemoveChannel(removedChannels[i].Id);

							channelList.Remove(removedChannels[i]);
						}

						// When the list becomes empty, no handler is added, and the older handlers
						// stay in requestHandlers.
						if (channelList.Count > 0)
						{
							DataRequestHandler rh = new DataRequestHandler(
								server.RequestID, channelList);
							requestHandlers.Add(rh);
							qualeliaLogger.Log(Level.Info, String.Format("new request handler : {0}", server.RequestID));
							for (int i = 0; i < rh.Channels.Length; i++)
							{
								qualeliaLogger.Log(Level.Debug, String.Format("\t{0}", rh.Channels[i].Id));
							}
						}
						else
							qualeliaLogger.Log(Level.Info, "No more data needed");
					}
				}
			}
		}

		/// <summary>
		/// Returns true for every id.
		/// </summary>
		public bool IsDigital(string id)
		{
            return true;
		}

		#endregion

		#region Server Interface Methods

		/// <summary>
		/// Does nothing unless the server reports a connection. On any exception, UpdateChannels
		/// recomputes each channel's Valid flag.
		/// </summary>
		private void ConnectToDataServer()
		{
			try
			{
				if (server.Connected)
				{
                    server.NewIoDataEvent += new NewIoDataEventHandler(server_NewIoDataEvent);
					AddChannels();
				}
			}
			catch (Exception ex)
			{
				string error = string.Format("Error connecting to dataProvider of server {0} : {1}", server.ToString(), ex.Message);
				qualeliaLogger.Log(Level.Exception, error);

				UpdateChannels();
			}
		}

		

		/// <summary>
		/// The timestamp is taken on arrival, so HandleNewData measures clock drift against arrival
		/// time, not processing time.
		/// </summary>
		private void server_NewIoDataEvent(string servername, IoDataMessage newData)
		{
			//add to queue for further processing
			DateTime systemTime = DateTime.Now;
			gds.GetNewDataQueue().Add(this, newData, systemTime);
		}

		private void DisconnectFromDataServer()
		{
			try
			{
				// Removing a freshly created delegate works because delegates compare equal by
				// target and method.
				server.NewIoDataEvent -= new NewIoDataEventHandler(server_NewIoDataEvent);
				UpdateChannels();
			}
			catch (Exception ex)
			{
				string error = string.Format("Error connecting to dataProvider of server {0} : {1}", server.ToString(), ex.Message);
				qualeliaLogger.Log(Level.Exception, error);
				UpdateChannels();
			}
		}

		/// <summary>
		/// An empty list returns at once without touching the server. Otherwise the server list is
		/// cleared and, after a 250 ms pause, every channel is added again. If the connection drops
		/// during the loop, the remaining channels are marked invalid and skipped.
		/// </summary>
		private void AddChannels()
		{
			ArrayList addedChannels;

			lock (channelListSync)
			{
				if (channelList.Count == 0) //no channels
					return;
				
				addedChannels = new ArrayList();

                server.ClearChannels();
                System.Threading.Thread.Sleep(250);

				foreach (LogicChannelInfo info in channelList)
				{
					if (!server.Connected)
					{
						info.Valid = false;
						continue;
					}

					info.Valid = server.AddChannel(info.Id);
					addedChannels.Add(info);
				}

                // Recreate/Modify request handler if channels added
				if (addedChannels.Count > 0)
				{
					lock (requestHandlers)
					{                        
						// All older handlers are discarded, and one handler over the full list
						// replaces them.
						requestHandlers.Clear();
                      
						DataRequestHandler rh = new DataRequestHandler(server.RequestID, channelList);

						requestHandlers.Add(rh);
					}
				}
			}
		}

		/// <summary>
		/// Sets Valid to true only when the server is connected and VarExists confirms the id.
		/// </summary>
		private void UpdateChannels()
		{
			lock (channelListSync)
			{
				foreach (LogicChannelInfo info in channelList)
				{
					if (server == null || !server.Connected)
					{
						info.Valid = false;
					}
					else if (server.Connected && server.VarExists(info.Id))
					{
						info.Valid = true;
					}
					else if (server.Connected && ! server.VarExists(info.Id))
					{
						info.Valid = false;
					}
				}
			}
		}

		#endregion

		#region ITimeSynchronizer Members

		public DateTime AvailableTime
		{
			get
			{
				return lastTime;
			}
		}

		public void ConnectToServer()
		{
			try
			{
				ConnectToDataServer();
			}
			catch (Exception ex)
			{
				string error = string.Format("Error connecting to server {0} : {1}", server.ToString(), ex.Message);
				qualeliaLogger.Log(Level.Exception, error);
			}
		}

		public void DisconnectFromServer()
		{
			try
			{
				DisconnectFromDataServer();
			}
			catch (Exception ex)
			{
				string error = string.Format("Error disconnecting from server {0} : {1}", server.ToString(), ex.Message);
				qualeliaLogger.Log(Level.Exception, error);
			}
		}

		/// <summary>
		/// Any I/O configuration change re-registers every channel through AddChannels.
		/// </summary>
		public void OnIoConfigChanged()
		{
			qualeliaLogger.Log(Level.Debug, "datastore : server ioconfig changed event");

			AddChannels();
		}

		public void OnServerStart()
		{
			qualeliaLogger.Log(Level.Debug, "datastore : server start event");
			ConnectToDataServer();
		}

		public void OnServerStopped()
		{
			qualeliaLogger.Log(Level.Debug, "datastore : server stop event");
			DisconnectFromDataServer();
		}

		/// <summary>
		/// Messages with requestId -1 are ignored. The writer lock is held for the whole update,
		/// and the GlobalDataStore is notified only after the lock is released.
		/// </summary>
		public void HandleNewData(IoDataMessage newData, System.DateTime systemTime)
		{
			if (newData.requestId == -1)
				return;

			bool bSynced = false;

			rwLock.AcquireWriterLock(-1);

			try
			{
		        // Process all new data from server

				lock (requestHandlers)
				{
					// Handlers are tried oldest first. When handler i accepts the message, the
					// handlers before it are removed. Example: with [A, B, C], if B accepts, the
					// list becomes [B, C]. If none accepts, the list is unchanged.
					for (int i = 0; i < requestHandlers.Count; i++)
					{
						DataRequestHandler rh = (DataRequestHandler)requestHandlers[i];

						if (rh.HandleNewData(newData))
						{
							if (i > 0)
								requestHandlers.RemoveRange(0, i);
							break;
						}
					}
				}

				//synchronize if 24 hours out of sync
				DateTime dtServerTime = ServerToClient(new DateTime( newData.timeRange.End));

				TimeSpan diff;

				if (systemTime > dtServerTime)
					diff = systemTime - dtServerTime;
				else
					diff = dtServerTime - systemTime;

				if (diff  > TimeSpan.FromDays(1))
				{
					// After this, ServerToClient(End) equals systemTime. Example: if the server
					// end is 3 days behind arrival, the offset becomes plus 3 days in ticks.
					clientToServerOffset = systemTime.Ticks - newData.timeRange.End;
					bSynced = true;
                    qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Info, string.Format("Time resynchronization with server {0}", Server.ToString()));
				}


				// Computed after any resync, so it already uses the new offset.
				lastTime = new DateTime(ServerToClient(newData.timeRange.End) - configMinimumTime);
			}
			finally
			{
				rwLock.ReleaseWriterLock();
			}

			if (bSynced)
				gds.OnTimeSync(this);
		}

		public  IServer Server
		{
			get 
			{
				return server;
			}
		}

		public  TimeSpan UpdateTime
		{
			get 
			{
				return GlobalDataStore.GlobalUpdateTime;
			}
		}

		public  int ConfigMinimumTime
		{
			// Returns the literal 1000 and does not read configMinimumTime.
			get {return 1000;}
		}

		/// <summary>
		/// The inverse of ServerToClient. Example: with offset 500, ClientToServer(1500) is 1000
		/// and ServerToClient(1000) is 1500.
		/// </summary>
		public  TimeRange ClientToServer(TimeRange clientTime)
		{
			return new TimeRange(clientTime.Begin - clientToServerOffset, clientTime.End - clientToServerOffset);
		}

		public  long ClientToServer(long clientTime)
		{
			return clientTime - clientToServerOffset;
		}

		public  DateTime ClientToServer(DateTime clientTime)
		{
			return new DateTime(clientTime.Ticks - clientToServerOffset);
		}

		public  TimeRange ServerToClient(TimeRange serverTime)
		{
			try
			{
				return new TimeRange(serverTime.Begin + clientToServerOffset,
					serverTime.End + clientToServerOffset);
			}
			catch (Exception ex)
			{
				qualeliaLogger.Log(Level.Exception, ex.Message);
				qualeliaLogger.Log(Level.Debug, ex.StackTrace);

				return new TimeRange(serverTime.Begin + clientToServerOffset,
					serverTime.End + clientToServerOffset);
			}
		}

		/// <summary>
		/// On an exception it logs and returns 0 rather than throwing.
		/// </summary>
		public  long ServerToClient(long serverTime)
		{
			try
			{
				return serverTime + clientToServerOffset;
			}
			catch (Exception ex)
			{
				qualeliaLogger.Log(Level.Exception, ex.Message);
				qualeliaLogger.Log(Level.Debug, ex.StackTrace);
				return 0;
			}
		}

		public  DateTime ServerToClient(DateTime serverTime)
		{
			return new DateTime(serverTime.Ticks + clientToServerOffset);
		}

		#endregion
	}
}  
