/*
 * Tracks which channels the client wants from one data server, registers them with it, and
 * converts between server and client clocks. AddReferences and RemoveReferences reference-count
 * ChannelInfo entries under channelListSync. Whenever the set sent to the server changes, they
 * append a DataRequestHandler built from the current request id and channel list. Server data
 * events are stamped with local arrival time and queued on the GlobalDataStore. HandleNewData
 * passes each message to the first handler that accepts it, drops older handlers, and re-derives
 * the clock offset when data time and arrival time differ by over a second. Connect, stop and
 * configuration events re-register or revalidate all channels.
 */
using System;
using System.Collections.Generic;
using qualelia;
using System.Collections;
using System.Threading;
using qualelia.Logging;
using qualelia.IoConfiguration;
using qualelia.Client.View;

namespace qualelia.Client.Data
{
	internal class qualeliaFilesDataStore : ITimeSynchronizer, IDataProvider, IServerDataStore
	{
        /// <summary>
        /// Guards channelList. Where both are held, channelListSync is taken before
        /// requestHandlers, and HandleNewData takes rwLock before requestHandlers.
        /// </summary>
        protected object channelListSync = new object();
		protected qualelia.Client.qualeliaFilesServer server;
		protected DateTime lastTime = new DateTime(0);
		protected ArrayList channelList;
		/// <summary>
		/// Handlers in creation order, newest last; HandleNewData removes those ahead of the one
		/// that accepts a message.
		/// </summary>
		protected ArrayList requestHandlers;
		protected ReaderWriterLock rwLock;
        protected GlobalDataStore gds;
        protected qualelia.Client.View.IViewHost viewHost;

		public qualeliaFilesDataStore(qualelia.Client.qualeliaFilesServer server, GlobalDataStore gds)
		{
            this.gds = gds;
            // Construction also creates a view host over the global store and registers it with
            // the plugin manager singleton.
            viewHost = new qualeliaFilesViewHost(gds);
			ViewPluginManager.Instance.SetViewPlugin(viewHost);
			this.server = server;
            
            channelList = new ArrayList();
            rwLock = new ReaderWriterLock();
            requestHandlers = new ArrayList(4);

            lastTime = new DateTime(0);
		}


        #region IDataProvider Members

        public ChannelInfo Search(string id)
        {
            bool valid = false;
            // Ids that do not parse return null; a parsed id is matched by a linear scan using
            // ChannelInfo.CompareTo.
            SignalId sid = SignalId.Parse(id, out valid, true);
            if (!valid) return null;
            foreach (ChannelInfo elem in channelList)
            {
                if (elem.CompareTo((object)sid) == 0)
                {
                    return elem;
                }
            }
            return null;
        }

        /// <summary>
        /// While false, AddReferences leaves counts alone, and RemoveReferences skips the decrement
        /// but still drops entries whose count is already zero.
        /// </summary>
        private bool bRefCounting = true;

        public void SuspendReferenceCounting()
        {
            bRefCounting = false;
        }

        public void ResumeReferenceCounting()
        {
            bRefCounting = true;
        }

        public IChannelInfo[] AddReferences(string[] ids)
        {
            List<IChannelInfo> result = new List<IChannelInfo>();
            qualeliaLogger.Log(Level.Debug, "Add references");
            lock (channelListSync)
            {
                List<ChannelInfo> channelsForDataServer = new List<ChannelInfo>(); // channels that should be requested from data server
                
                for (int i = 0; i < ids.Length; i++)
                {
                    // A known id only gains a reference. Unknown ids are looked up on the server,
                    // and an id with no signal is skipped, so the result can hold fewer entries
                    // than ids.
                    ChannelInfo info = Search(ids[i]);
                    if (info != null)
                    {
                        qualeliaLogger.Log(Level.Verbose, String.Format("ChannelInfo exists for {0}", ids[i]));
                        if (bRefCounting)
                        {
                            info.RefCount++;
                            qualeliaLogger.Log(Level.Verbose, String.Format("ChannelInfo reference count changed to {0} for {1}", info.RefCount, ids[i]));
                        }
                        result.Add(info);
                        continue;
                    }
                    qualeliaLogger.Log(Level.Verbose, String.Format("Adding channel {0} to request map", ids[i]));
                    CSignal csig = server.GetCSignalFromId(ids[i]);
                    if (csig == null)
                    {
                        qualeliaLogger.Log(Level.Warning, String.Format("channel {0} not found", ids[i]));
                        continue;
                    }
                    // New channels join the list, the result and the server request; Valid records
                    // whether the server accepted the channel.
                    ChannelInfo newinfo = new ChannelInfo(csig.Id, csig, GlobalDataStore.BufferSize, this, true);
                    if (newinfo != null)
                    {
                        channelList.Add((object)newinfo);
                        result.Add(newinfo);
                        channelsForDataServer.Add(newinfo);
                        newinfo.Valid = server.AddChannel(ids[i]);
                    }
                }
                if (channelsForDataServer.Count > 0)
                {
                    // The handler gets the whole channel list, not just the new channels, under
                    // the server's current request id. It is appended, so newer requests sit at
                    // the end.
                    DataRequestHandler requestHandler = new DataRequestHandler(server.RequestID, channelList);
                    lock (requestHandlers)
                    {
                        requestHandlers.Add(requestHandler);
                    }
                    qualeliaLogger.Log(Level.Info, String.Format("new request handler : {0}", requestHandler.RequestId));
                    for (int i = 0; i < requestHandler.Channels.Length; i++)
                    {
                        qualeliaLogger.Log(Level.Debug, String.Format("\t{0}", requestHandler.Channels[i].Id));
                    }
                }
            }
            
            return result.ToArray();
        }

        public void RemoveReferences(string[] ids)
        {
            lock (channelListSync)
            {
                List<ChannelInfo> chanInfosToReUse = new List<ChannelInfo>();
                
                for (int i = 0; i < ids.Length; i++)
                {
                    ChannelInfo info = Search(ids[i]);
                    if (info == null)
                    {
                        qualeliaLogger.Log(Level.Warning, String.Format("channel {0} not found", ids[i])); 
                        continue;
                    }
                    if (bRefCounting)
                    {
                        info.RefCount--;
                    }
                    // Entries already at zero are removed even while counting is suspended.
                    if (info.RefCount == 0)
                    {
                        qualeliaLogger.Log(Level.Info, String.Format("Remove from requestMap : {0}", ids[i]));
                        channelList.Remove(info);
                        if (info.Valid)
                        {
                            chanInfosToReUse.Add(info);
                        }
                    }                    
                }
                // Only valid channels are unregistered from the server, and only then is a handler
                // made for the remaining channels. Removing only invalid channels leaves the
                // handlers unchanged.
                if (chanInfosToReUse.Count > 0)
                {
                    lock (requestHandlers)
                    {
                        for (int i = 0; i < chanInfosToReUse.Count; i++)
                        {
                            server.RemoveChannel(chanInfosToReUse[i].Id);
                            channelList.Remove(chanInfosToReUse[i]);
                        }
                        if (channelList.Count > 0)
                        {
                            DataRequestHandler requestHandler = new DataRequestHandler(server.RequestID, channelList);
                            requestHandlers.Add(requestHandler);
                            qualeliaLogger.Log(Level.Info, String.Format("new request handler : {0}", server.RequestID));
                            for (int i = 0; i < requestHandler.Channels.Length; i++)
                            {
                                qualeliaLogger.Log(Level.Debug, String.Format("\t{0}", requestHandler.Channels[i].Id));
                            }
                        }
                        else
                        {
                            qualeliaLogger.Log(Level.Info, "No more data needed");
                        }
                    }
                }
            }
        }

        public bool IsDigital(string id)
        {
            return LogicServer.IdIsDigital(id);
        }
        #endregion

        #region Server Communication
        
        /// <summary>
        /// Subscribes to data and re-registers channels only while connected; a failure is logged
        /// and falls back to revalidating channels.
        /// </summary>
        private void ConnectToDataServer()
		{
			try
			{
				if( server.Connected)
				{
					server.NewIoDataEvent += new NewIoDataEventHandler(server_NewIoDataEvent);
					AddChannels();
				}
				
			}
			catch(Exception e)
			{
				string msg = string.Format("Error connecting to dataProvider of server {0} : {1}",server.ToString(), e.Message);
				qualeliaLogger.Log(Level.Exception, msg );
				UpdateChannels();
			}
		}

		

		/// <summary>
		/// Stamps with local time at arrival, so the clock check in HandleNewData measures how far
		/// the data end is from receipt.
		/// </summary>
		private void server_NewIoDataEvent(string servername, IoDataMessage newData)
		{
			
			System.DateTime systemTime = System.DateTime.Now;
            gds.GetNewDataQueue().Add(this, newData, systemTime);			
		}


		private void DisconnectFromDataServer()
		{
            try
            {
                // A new delegate for the same method and instance compares equal, so this removes
                // the subscription added on connect.
                server.NewIoDataEvent -= new NewIoDataEventHandler(server_NewIoDataEvent);
                UpdateChannels();
            }
            catch (Exception e)
            {
                string msg = string.Format("Error connecting to dataProvider of server {0} : {1}", server.ToString(), e.Message);
                qualeliaLogger.Log(Level.Exception, msg);
                UpdateChannels();
            }
		}

		/// <summary>
		/// Rebuilds the server registration: clears the server's channels and waits 250 ms. It then
		/// refreshes each ChannelInfo from the server's current signal and adds it again, or only
		/// marks it invalid when disconnected. If any channel was re-added, all old handlers are
		/// replaced by one for the new request id.
		/// </summary>
		private void AddChannels()
		{
            lock (channelListSync)
            {
                if (channelList.Count == 0)
                {
                    return;
                }
                ArrayList channelsForDataServer = new ArrayList();
                server.ClearChannels();
                Thread.Sleep(250);
                foreach (ChannelInfo info in channelList)
                {
                    if (!server.Connected)
                    {
                        info.Valid = false;
                        continue;
                    }
                    info.Update(server.GetCSignalFromId(info.Id), GlobalDataStore.BufferSize, this, true);
                    info.Valid = server.AddChannel(info.Id);
                    channelsForDataServer.Add(info);                    
                }
                if (channelsForDataServer.Count > 0)
                {
                    lock (requestHandlers)
                    {
                        requestHandlers.Clear();
                        DataRequestHandler requestHandler = new DataRequestHandler(server.RequestID, channelList);
                        requestHandlers.Add(requestHandler);
                    }
                }
            }
		}

        private void UpdateChannels()
        {
            IoConfiguration.CSignal csig;
            lock (channelListSync)
            {
                foreach (ChannelInfo info in channelList)
                {
                    // A stopped or missing server marks every channel invalid.
                    if (server == null || !server.Connected)
                    {
                        info.Valid = false;
                        continue;
                    }
                    csig = server.GetCSignalFromId(info.Id);
                    //check connection because someone could be modifying the server
                    if (server.Connected && csig != null && csig.Valid)
                    {
                        info.Valid = true; 
                    }
                    else if (server.Connected)
                    {
                        info.Valid = false;
                    }
                }
            }
        }


        #endregion
        #region ITimeSynchronizerMembers

        /// <summary>
        /// Client time up to which data has arrived, as set by HandleNewData; DateTime(0) before
        /// any message.
        /// </summary>
        public System.DateTime AvailableTime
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
			catch( Exception e )
			{
				string msg = string.Format("Error connecting to server {0} : {1}",server.ToString(), e.Message);
				qualeliaLogger.Log(Level.Exception, msg );
			}
		}

		public void DisconnectFromServer()
		{
			try
			{
				DisconnectFromDataServer();
			}
			catch(Exception e)
			{
				string msg = string.Format("Error disconnecting from server {0} : {1}",server.ToString(), e.Message);
				qualeliaLogger.Log(Level.Exception, msg );
			}
		}
        /// <summary>
        /// A configuration change re-registers all channels; start subscribes and re-registers, and
        /// stop unsubscribes and revalidates.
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
        #endregion
        #region  New data requests

		public void HandleNewData(qualelia.IoDataMessage newData, System.DateTime systemTime)
		{
            // Messages with request id -1 are ignored.
            if (newData.requestId == -1)
            {
                return;
            }
            bool syncTimeUpdate = false;
			// -1 waits with no timeout.
			rwLock.AcquireWriterLock(-1);
            try
			{
                lock (requestHandlers)
                {
                    // The first handler that accepts the message wins. Older handlers before it
                    // are removed, so later messages match sooner.
                    for (int i = 0; i < this.requestHandlers.Count; i++)
                    {
                        DataRequestHandler handler = (DataRequestHandler)this.requestHandlers[i];
                        if (handler.HandleNewData(newData))
                        {
                            if (i > 0)
                                this.requestHandlers.RemoveRange(0, i);
                            break;
                        }
                    }
                }
				// Client time of the message end under the current offset. If it is more than one
				// second from arrival, the offset is reset so the end maps to the arrival time.
				// For example, an end of 5,000,000,000 ticks received at 5,020,000,000 with offset
				// 0 differs by 2 s, giving a new offset of 20,000,000.
				DateTime dataTime = ServerToClient(new DateTime(newData.timeRange.End));
				TimeSpan difference;
				if( systemTime > dataTime )
				{
					difference = systemTime - dataTime;
				}
				else
				{
					difference = dataTime - systemTime;
				}
				if( difference >  TimeSpan.FromSeconds(1.0))
				{
					clientToServerOffset = systemTime.Ticks - newData.timeRange.End ;
					syncTimeUpdate = true;
					qualeliaLogger.Log(Level.Info, string.Format("Time resynchronization with server {0}", this.Server.ToString()));
				}
                // Data counts as available up to 1000 ticks (0.1 ms) before the message end, in
                // client time.
                lastTime = new DateTime(ServerToClient(newData.timeRange.End) - 1000);
            }
			finally
			{
                rwLock.ReleaseWriterLock();
            }
			// Raised after the writer lock is released, once for each message that changed the
			// offset.
			if(syncTimeUpdate)
				gds.OnTimeSync(this);
		}

		public IServer Server
		{
			get
			{
				return server;
			}
		}

		public TimeSpan UpdateTime
		{
			get
			{
				return GlobalDataStore.GlobalUpdateTime;
			}
		}

		public int ConfigMinimumTime
		{
			get
			{
				// because we only get 1 buffer per second, it is silly to
				// set this shorter than 1 second.
				return 1000;
			}

		}
		#endregion

		#region Timeconversion

		/// <summary>
		/// Ticks added to server time to get client time. Only HandleNewData changes it; it starts
		/// at 0, so both clocks match until the first resynchronization.
		/// </summary>
		protected long clientToServerOffset = 0; // the time in ticks to add to a servertime to get a clienttime

		/// <summary>
		/// Every conversion shifts by the same offset, so ClientToServer and ServerToClient undo
		/// each other.
		/// </summary>
		public TimeRange ClientToServer(TimeRange clientTime)
		{
			return new TimeRange(clientTime.Begin - clientToServerOffset, clientTime.End - clientToServerOffset);
		}
		public long ClientToServer(long clientTime)
		{
			return clientTime - clientToServerOffset;
		}
		public DateTime ClientToServer(DateTime clientTime)
		{
			return new DateTime(clientTime.Ticks - this.clientToServerOffset);
		}

		public TimeRange ServerToClient(TimeRange serverTime)
		{
			try
			{
				return new TimeRange(serverTime.Begin + clientToServerOffset, serverTime.End + clientToServerOffset);
			}
			catch(Exception e)
			{
				qualeliaLogger.Log(Level.Exception, e.Message);
				qualeliaLogger.Log(Level.Debug, e.StackTrace);
				return new TimeRange(serverTime.Begin + clientToServerOffset, serverTime.End + clientToServerOffset);
			}
		}
		public long ServerToClient(long serverTime)
		{
			try
			{
				return serverTime + this.clientToServerOffset;
			}
			catch(Exception e)
			{
				qualeliaLogger.Log(Level.Exception, e.Message);
				qualeliaLogger.Log(Level.Debug, e.StackTrace);
				return 0;
			}
		}
		public DateTime ServerToClient(DateTime serverTime)
		{
			return new DateTime(serverTime.Ticks + this.clientToServerOffset);
		}
		#endregion
	}
}
